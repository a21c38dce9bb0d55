// Stand-in for the ad manager (DMAD): the ad service is not rebuilt, and an interstitial request is
// only reported on standard output.
using System;

public class DMAD
{
	public static DMAD Instance = new DMAD();
	
	public void ShowInterstitial(string placement)
	{
		Console.WriteLine("advert requested: " + placement);
	}
}
