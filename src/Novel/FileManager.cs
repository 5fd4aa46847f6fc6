/*
 * Reads a text asset from Resources under novel/data; if it is missing, it reports an error
 * through the game manager and returns null.
 */
using UnityEngine;

namespace Novel
{
	public class FileManager
	{

		public FileManager ()
		{
		}

		void Start () {
		
		}
		
		void Update () {
		
		}

		public string load(string file_name){
			TextAsset textAsset=Resources.Load("novel/data/"+file_name)as TextAsset;
			if (textAsset == null){
				NovelSingleton.GameManager.showError("ファイル「"+file_name+"」が見つかりませんでした。");
				return null;
			}
			return textAsset.text;
		}
	}
}
