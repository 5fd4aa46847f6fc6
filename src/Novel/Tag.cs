/*
 * Parses one script tag string such as [name key=value key2="a b"] into a tag name and a parameter
 * dictionary, and keeps the original text as well. The constructor removes every bracket and takes
 * the text before the first space as the name. It then scans the rest one character at a time,
 * using flags to tell whether it is in a key, a value or a quoted value.
 */
using System.Collections.Generic;

namespace Novel
{
	public class Tag
	{
		private string name =  string.Empty;
		
		private string original = string.Empty;
		
		private Dictionary<string,string> dicParam = new Dictionary<string,string>();
		
		public Tag(string str){
			original =  str;
			str = str.Replace("[","").Replace("]","");
			
			bool is_break = false;
			string tmp = string.Empty;
			int index = 0;
			for(int i = 0; i < str.Length; i++)
			{
				string s = str[i].ToString();
				if(s == " "){	//tagnameを取得
					name = tmp;
					index = i;
					break;
				}
				tmp += s;
				
			}
			
			//半角スペースを発見できなかった場合 = パラメータを持たないタグの場合
			if(name == string.Empty)
			{
				name = tmp;
				is_break = true;
			}
			
			if(!is_break){
				//partを分割する
				string params_str = str.Substring(index).Trim();
				//quote(')を見ているか。key=value間の=を区別するため
				bool inside_quote = false;
				bool in_value = false;//「=」を区別するため
				
				bool is_first = false;//文頭か。".trim()"を使わないので先頭のスペースを省く判定用に導入
				string key = string.Empty;
				string val = string.Empty;
				
				for(int i=0;i<params_str.Length;i++)
				{
					var s = params_str[i].ToString();
					// Spaces outside a value are skipped, so "key = value" still parses; the first
					// '=' switches into value mode.
					if(s == " " && !in_value)continue;
					
					if(s == "="  && !in_value){
						in_value = true;
						continue;
					}
					
					if(!in_value){
						key += s;
						
					}else if(in_value){
						//文頭のスペースはスルー
						if(!is_first && s == " ")continue;
						
						// Either quote character opens or closes a value, so a value opened with
						// one can be closed by the other; closing stores the key and value pair.
						if(s == "\"" || s == "'")
						{
							if(!inside_quote){
								inside_quote = true;
								is_first = true;
							}else{
								//クリアしてリセット
								in_value = false;
								inside_quote = false;
								is_first = false;
								dicParam[key] = val;
								key = string.Empty;
								val = string.Empty;
							}
						}else{
							if(s == " " && !inside_quote)
							{
								//クリアしてリセット　
								in_value = false;
								inside_quote = false;
								is_first = false;
								dicParam[key] = val;
								key = string.Empty;
								val = string.Empty;
								continue;
							}
							
							val += s;
							is_first = true;
							// An unquoted value that runs to the end of the string is stored here,
							// because no trailing space follows to store it.
							if(i==params_str.Length-1 )
							{
								dicParam[key] = val;
							}
							
						}
					}
				}
			}
		}
		
		public string Original{
			get{return original;}
		}
		
		public string Name{
			get{return name;}
		}
		
		
		
		public string getTagName(){
			return name;
		}
		
		public string getParam(string key){
			if(dicParam.ContainsKey(key)){
				return dicParam[key];
			}
			return null;
		}
		
		public Dictionary<string,string> getParamByDictionary(){
			
			// Returns a copy, so callers can change it without touching the tag's own parameters.
			Dictionary<string, string> d = new Dictionary<string, string>();
			
			foreach(KeyValuePair<string, string> kvp in dicParam){
				d[kvp.Key] = kvp.Value;
			}
			
			return d;
		}
	}
}
