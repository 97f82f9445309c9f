/*
 * Mirror of boss3Lazer1, tilted -15° about world z so it travels diagonally the other way. It is
 * cleared on contact with the player or a boundary tag, after about 7 s, or when any boss health
 * drops below zero.
 */
using UnityEngine;

	[System.Serializable]
	public class boss3Lazer2 : MonoBehaviour 
	{
		
		public float speed = 5;
		
	
		void Start () 
		{
			// The negative z tilt mirrors boss3Lazer1's direction.
			transform.Rotate(0,Time.deltaTime,-15,Space.World);
	
	
		}
		void Update () 
		{
				
			// Local-space translation follows the tilt set in Start.
			transform.Translate(new Vector3(0,speed*Time.deltaTime*-1,0));
			Destroy(gameObject,7);
			
			float health1 = Enemy_Health1.curHealth;
			float health2 = Enemy_Health2.curHealth;
			float health3 = Enemy_Health3.curHealth;
			float health4 = Enemy_Health4.curHealth;
			float health5 = Enemy_Health5.curHealth;
			// This matches the other boss lasers, so all of them vanish together once a boss
			// health goes negative.
			if(health1<0||health2<0||health3<0||health4<0||health5<0)
				Destroy(gameObject);
				
		}
		
		void OnCollisionEnter(Collision collision)
		{
			if(collision.gameObject.tag == "Player")
					Destroy(gameObject);
			if(collision.gameObject.tag == "lower")
					Destroy(gameObject);
			if(collision.gameObject.tag == "Left")
					Destroy(gameObject);
			if(collision.gameObject.tag == "Right")
					Destroy(gameObject);
		}
		
		void Main()
		{
		
		}
	}
