using UnityEngine;

public class panelmove : MonoBehaviour {

	Vector3 pos;
	// Use this for initialization
	void Start () {
	pos = GetComponent<RectTransform>().position;
	}
	
	// Update is called once per frame
	void Update () {
	// Slides the panel 15 units left per frame after the round ends until its local x reaches 295.
	if(GameObject.Find("circle").GetComponent<movement>().over)
	{
		if(GetComponent<RectTransform>().localPosition.x > 295 )
		{
			pos.x-=15;
			GetComponent<RectTransform>().position=pos;
		}
		
	}
	
	}

}
