/*
 * Gives each bar a random speed picked from the digit in its name, then moves it up and down,
 * reversing its direction at y 1.11 and y -7.65.
 */
using UnityEngine;

public class music_bar : MonoBehaviour {
	public int rand_num;
	public Rigidbody2D rb;
	public float vel;
	public int temp_int;
	public string object_name;
	public System.Random random1= new System.Random();
	public int[] random_array = new int[5];
	// Use this for initialization
	void Start () {
		
		Draw();
		object_name = transform.name;

		
		// A tenth name character of '1' to '5' picks random_array[digit-1]; any other character
		// leaves rand_num at 0, so the bar stays still.
		for(int i=1;i<6;i++) {
			temp_int = object_name[9] - '0';
			if(temp_int==i) {
				rand_num = random_array[i-1];
				break;
			}
				
		}
		
		// For example, rand_num 75 gives 0.075 units per frame.
		vel = rand_num/1000.0f;
			
	}
	
	// Update is called once per frame
	void Update () {
	if(rb.position.y >= 1.11f || rb.position.y <= -7.65f)
			vel = -1.0f*vel;
		
		rb.position += new Vector2(0,vel);
	}
	
	public void Draw() {
		for(int i=1;i<5;i++) {
			// Next(40,99) excludes 99, so entries run from 40 to 98.
			random_array[i]=random1.Next(40,99);
			
		}
		random_array[0]=random1.Next(60,99);
		while(random_array[0]==random_array[1])
			random_array[0]=random1.Next(60,99);
		
		
	}
	
}
