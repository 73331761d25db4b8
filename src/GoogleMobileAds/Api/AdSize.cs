namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Dimensions of a banner ad, in density-independent pixels.
	/// </summary>
	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize(320, 50);

		public int width;
		public int height;

		public AdSize(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}
}
