/*
 * Hides every child at start, then shows only the child at the saved selectedSpaceship index and
 * child 6 alongside it.
 */
using UnityEngine;
using UnityEngine.Networking;

public class SelectedObjectMulti : NetworkBehaviour {
	GameObject[] characterList;
	int index;

	// Use this for initialization
	void Start () {
		index = PlayerPrefs.GetInt("selectedSpaceship");

		characterList = new GameObject[transform.childCount];
		for (int i = 0; i < transform.childCount; i++)
			
			characterList[i] = transform.GetChild(i).gameObject;
		
		foreach(GameObject go in characterList)
			go.SetActive(false);

		// The saved index is used directly as an array position, so it must be below the child
		// count. Child 6 also needs at least seven children.
		if( characterList[index])
		{
			characterList[index].SetActive(true);
			characterList[6].SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
