/*
 * Holds one player's name and tap count, and turns them into a dictionary with a single entry
 * keyed by the name.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Entry {

	public Entry(){}

	public Entry(string user, int taps){
		this.user = user;
		this.taps = taps;
	}

	public int taps {get; set;}
	public string user {get; set;}

	public Dictionary<string, int> ToDictionary() {
		Dictionary<string, int> result = new Dictionary<string, int>();
	    // Dictionary.Add throws if user is null, because dictionary keys may not be null.
	    result.Add(user, taps);
	    return result;
	}
}
