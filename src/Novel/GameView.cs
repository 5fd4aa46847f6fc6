namespace Novel
{
	public class GameView
	{
		/// <summary>
		/// The text line the message window holds.
		/// </summary>
		public string message = string.Empty;
		
		public bool isShowMessage = false;
		
		public void showMessage(string text){
			message = text;
			isShowMessage = true;
		}
		
		/// <summary>
		/// Hides the message; the script stays on the line it is at.
		/// </summary>
		public void hideMessageWithoutNextOrder(float time){
			isShowMessage = false;
		}
		
		/// <summary>
		/// A click on the message: shows it again after a hide, else runs the next line.
		/// </summary>
		public void onClickMessage(){
			if(StatusManager.nextClickShowMessage){
				StatusManager.nextClickShowMessage = false;
				isShowMessage = true;
			}else if(StatusManager.enableEventClick){
				NovelSingleton.GameManager.nextOrder();
			}
		}
	}
}
