using System.Collections.Generic;

namespace Novel
{
	public class Variable
	{
		private Dictionary<string,string> dicVariable = new Dictionary<string,string>();
		
		public void set(string name, string val){
			dicVariable[name] = val;
		}
		
		/// <summary>
		/// Returns null for a name that was never set.
		/// </summary>
		public string get(string name){
			if(dicVariable.ContainsKey(name)){
				return dicVariable[name];
			}
			return null;
		}
	}
}
