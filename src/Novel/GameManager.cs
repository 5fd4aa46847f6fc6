using System;
using System.Collections.Generic;
using UnityEngine;

namespace Novel
{
	public class GameManager
	{
		private string[] lines = new string[0];
		
		private int index = 0;
		
		/// <summary>
		/// Puts the script in place, at the line after "*label" ("" is the top).
		/// </summary>
		public void loadScenario(string text, string label){
			lines = text.Replace("\r", "").Split('\n');
			index = 0;
			if(label != string.Empty){
				index = Array.IndexOf(lines, "*" + label) + 1;
			}
		}
		
		/// <summary>
		/// Runs the next line: a tag starts its component, a text line shows and waits for a click.
		/// Blank lines, ";" comments and "*label" lines are passed over.
		/// </summary>
		public void nextOrder(){
			while(index < lines.Length){
				string line = lines[index].Trim();
				index++;
				if(line == string.Empty || line.StartsWith(";") || line.StartsWith("*")){
					continue;
				}
				if(line.StartsWith("[")){
					startTag(new Tag(line));
				}else{
					NovelSingleton.GameView.showMessage(line);
				}
				return;
			}
		}
		
		private void startTag(Tag tag){
			string name = tag.Name;
			Type type = Type.GetType("Novel." + name.Substring(0, 1).ToUpper() + name.Substring(1) + "Component");
			if(type == null){
				showError("タグ「" + name + "」は存在しません。");
				return;
			}
			AbstractComponent component = (AbstractComponent)Activator.CreateInstance(type);
			foreach(string vital in component.arrayVitalParam){
				if(tag.getParam(vital) == null){
					showError("タグ「" + name + "」には「" + vital + "」が必要です。");
					return;
				}
			}
			component.param = new Dictionary<string,string>(component.originalParam);
			foreach(KeyValuePair<string,string> kvp in tag.getParamByDictionary()){
				component.param[kvp.Key] = kvp.Value;
			}
			component.gameManager = this;
			component.start();
		}
		
		/// <summary>
		/// Logs the error and stops the script.
		/// </summary>
		public void showError(string text){
			Debug.Log("[Novel error] " + text);
			lines = new string[0];
			index = 0;
		}
	}
}
