/*
 * Holds one position's side, price and volume, all zeroed by default.
 */
namespace RalraVia.QualaVia
{
	public class JTPositionDetails
	{
		public bool Direction;
		public double Price;
		public int Volume;
		
		public JTPositionDetails()
		{
			this.Direction = false;
			this.Price = 0;
			this.Volume = 0;
		}
	}
}
