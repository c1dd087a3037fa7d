using System.Collections.Generic;
using UnityEngine;
using RENNOTIA.Foundation;

/// <summary>
/// A shower of coins over the screen: Throw sends coins up and out from a point, and they fall
/// under gravity until they leave the bottom of the screen. Draw moves and draws them, so the
/// owner only calls Draw, under or over the popups as drawAbovePopups says.
/// </summary>
public class CoinThrower
{
	private const float GRAVITY = 0.0000035f;
	private const float MIN_SPEED = 0.0006f;
	private const float MAX_SPEED = 0.0014f;
	
	private class Coin
	{
		public PhantomSprite sprite;
		public float fVelocityX;
		public float fVelocityY;
	}
	
	/// <summary>
	/// Draw the coins over the popups, for showers that go with a popup's award.
	/// </summary>
	public bool drawAbovePopups = false;
	
	private List<Coin> coins = new List<Coin>();
	private PhantomTexture coinTexture = null;
	private float fLastTime;
	
	public CoinThrower()
	{
		fLastTime = PhantomUtil.PhantomGetTimeMS();
	}
	
	/// <summary>
	/// Throws iCoinCount coins from origin, each upward at a random angle and speed.
	/// </summary>
	public void Throw(int iCoinCount, PhantomPoint origin)
	{
		if(coinTexture == null)
		{
			coinTexture = StandardUIAssetProvider.Instance.MakeSingleCoinPhantomTexture();
		}
		
		for(int i = 0; i < iCoinCount; ++i)
		{
			Coin coin = new Coin();
			coin.sprite = new PhantomSprite(coinTexture);
			coin.sprite.SetMidPosition(new PhantomPoint(origin.x, origin.y));
			
			float fAngle = Random.Range(30f, 150f) * Mathf.Deg2Rad;
			float fSpeed = Random.Range(MIN_SPEED, MAX_SPEED);
			coin.fVelocityX = Mathf.Cos(fAngle) * fSpeed;
			coin.fVelocityY = -Mathf.Sin(fAngle) * fSpeed;
			
			coins.Add(coin);
		}
	}
	
	public void Draw()
	{
		float fNow = PhantomUtil.PhantomGetTimeMS();
		float fDeltaTime = Mathf.Min(fNow - fLastTime, 100f);
		fLastTime = fNow;
		
		for(int i = coins.Count - 1; i >= 0; --i)
		{
			Coin coin = coins[i];
			coin.fVelocityY += GRAVITY * fDeltaTime;
			
			PhantomPoint position = coin.sprite.GetMidPosition();
			position = new PhantomPoint(position.x + coin.fVelocityX * fDeltaTime, position.y + coin.fVelocityY * fDeltaTime);
			
			// Gone once it has fallen below the screen.
			if(position.y - coinTexture.GetHeight() > 1f)
			{
				coins.RemoveAt(i);
				continue;
			}
			
			coin.sprite.SetMidPosition(position);
			coin.sprite.Update();
			coin.sprite.Draw();
		}
	}
}
