namespace Novel
{
	public class StatusManager
	{
		/// <summary>
		/// A click on the message runs the next line only while this is set.
		/// </summary>
		public static bool enableEventClick = true;
		
		/// <summary>
		/// The click was already taken by the UI.
		/// </summary>
		public static bool inUiClick = false;
		
		public static bool FlagSkiiping = false;
		
		/// <summary>
		/// The next click shows the hidden message again instead of running the next line.
		/// </summary>
		public static bool nextClickShowMessage = false;
		
		public static Variable variable = new Variable();
		
		/// <summary>
		/// Loads file (under novel/data) and runs it from the line "*label"; "" starts at the top.
		/// A missing file ends at its error.
		/// </summary>
		public void callJoker(string file, string label){
			string text = new FileManager().load(file);
			if(text == null){
				return;
			}
			NovelSingleton.GameManager.loadScenario(text, label);
			NovelSingleton.GameManager.nextOrder();
		}
	}
}
