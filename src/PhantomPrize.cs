using Newtonsoft.Json;

/// <summary>
/// Class that represents a prize in Phantom Games (Including custom games).
/// </summary>
[JsonObject(MemberSerialization.OptIn)]
public class PhantomPrize : IPrize<PhantomPrize>
{
	/// <summary>
	/// Only fields marked JsonProperty are saved, since the class opts in.
	/// </summary>
	[JsonProperty]
	protected long _iPrizeValue;
	
	
	
	public PhantomPrize( long iValueIn )
	{
		_iPrizeValue = iValueIn;
	}
	
	
	
	public long iPrizeValue { get { return _iPrizeValue; } }
	
	
	
	public PhantomPrize Clone()
	{
		PhantomPrize newPrize = new PhantomPrize(_iPrizeValue);
		
		return newPrize;
	}
}


/// <summary>
/// Class that represents a prize for Pickem games.
/// </summary>
[JsonObject(MemberSerialization.OptIn)]
public class PhantomPickemPrize : PhantomPrize, IPrize<PhantomPickemPrize>
{
	[JsonProperty]
	protected int _iPrizeType;
	
	
	
	public PhantomPickemPrize( long iValueIn, int iTypeIn ) : base (iValueIn)
	{
		_iPrizeType = iTypeIn;
	}
	
	
	
	public int iPrizeType { get { return _iPrizeType; } }
	
	
	
	/// <summary>
	/// This hides the base Clone instead of overriding it, so Clone called through a PhantomPrize
	/// reference drops the prize type.
	/// </summary>
	public virtual new PhantomPickemPrize Clone()
	{
		PhantomPickemPrize newPrize = new PhantomPickemPrize(_iPrizeValue, _iPrizeType);
		
		return newPrize;
	}
}
