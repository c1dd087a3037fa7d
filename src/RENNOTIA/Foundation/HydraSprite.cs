namespace RENNOTIA.Foundation
{
	/// <summary>
	/// A sprite the Hydra engine starts and stops as a whole (its animation or particles run
	/// while started). It can stand in for an After Effects layer, which only moves it.
	/// </summary>
	public class HydraSprite
	{
		protected PhantomSprite sprite;
		protected bool bRunning;

		public HydraSprite()
		{
			sprite = new PhantomSprite();
		}

		public HydraSprite(PhantomSprite sprite)
		{
			this.sprite = (sprite != null) ? sprite : new PhantomSprite();
		}

		public HydraSprite(AnimatingTileMap animation)
		{
			sprite = new PhantomSprite(animation);
		}

		public HydraSprite(PhantomTexture texture)
		{
			sprite = new PhantomSprite(texture);
		}

		public HydraSprite(NewPhantomParticleSystem particles)
		{
			sprite = new PhantomSprite(particles);
		}

		public PhantomSprite Sprite
		{
			get { return sprite; }
		}

		public PhantomPoint MidPosition
		{
			get { return sprite.GetMidPosition(); }
			set { sprite.SetMidPosition(value); }
		}

		public bool IsRunning
		{
			get { return bRunning; }
		}

		public virtual void Start()
		{
			bRunning = true;
			sprite.StartAnimation();
		}

		public virtual void Stop()
		{
			bRunning = false;
			sprite.StopAnimation();
		}

		public virtual void Update()
		{
			sprite.Update();
		}

		public virtual void Draw()
		{
			sprite.Draw();
		}
	}
}
