using System.Collections.Generic;

namespace Novel
{
	public abstract class AbstractComponent
	{
		/// <summary>
		/// Parameters the tag must give.
		/// </summary>
		public List<string> arrayVitalParam = new List<string>();
		
		/// <summary>
		/// Values a parameter takes when the tag leaves it out.
		/// </summary>
		public Dictionary<string,string> originalParam = new Dictionary<string,string>();
		
		public Dictionary<string,string> param;
		
		public GameManager gameManager;
		
		public abstract void start();
	}
}
