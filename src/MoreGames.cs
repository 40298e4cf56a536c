/*
 * When this object's 2D collider is clicked, opens the Android market search for the publisher
 * named by accountName, with the name's words joined by '+' for the query.
 */
using UnityEngine;
using System;

public class MoreGames : MonoBehaviour {
	private string [] _splitString ;
	private string _newString ;
	private bool _splitted;
	public string accountName;

	void Update () {
		if(Utility.isClicked_2D(this.GetComponent<Collider2D>())){
			MoreGame();
		}
	}
	
	public void MoreGame(){
		// The joined name is built only once and cached for later clicks; for example, "My Studio"
		// becomes "My", then "My+", then "My+Studio".
		if(!_splitted){
			//join the words of the account name with '+'
			_splitString = accountName.Split(new string[] {" "}, 
			                                 System.StringSplitOptions.None);
			
			for(int i = 0 ; i < _splitString.Length ; i++){
				_newString =  _newString + _splitString[i] ;
				
				if(i < _splitString.Length - 1){
					_newString = _newString + "+";
				}
				print(_newString);
				
			}
			_splitted = true;
		}
		Application.OpenURL("market://search?q=pub:" + _newString);
		print(_newString);
	}
	
}
