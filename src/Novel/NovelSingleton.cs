/*
 * Makes one GameManager, one GameView and one StatusManager on first use and hands out the same
 * ones after. GameView's click handler and StatusManager.callJoker therefore share one script
 * position and message state.
 */
namespace Novel
{
	public class NovelSingleton
	{
		private static GameManager gameManager;
		private static GameView gameView;
		private static StatusManager statusManager;
		
		/// <summary>
		/// One of each, made on first use.
		/// </summary>
		public static GameManager GameManager{
			get{
				if(gameManager == null){
					gameManager = new GameManager();
				}
				return gameManager;
			}
		}
		
		public static GameView GameView{
			get{
				if(gameView == null){
					gameView = new GameView();
				}
				return gameView;
			}
		}
		
		public static StatusManager StatusManager{
			get{
				if(statusManager == null){
					statusManager = new StatusManager();
				}
				return statusManager;
			}
		}
	}
}
