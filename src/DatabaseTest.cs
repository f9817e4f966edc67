using UnityEngine;

/// <summary>
/// Runs the two database lookups once when the scene starts.
/// </summary>
public class DatabaseTest : MonoBehaviour
{
		// Use this for initialization
		void Start ()
		{
			LotteryItemDatabase.GetItem (1);
			LotteryItemDatabase.GetDominantFormularItem (0);
		}
		
		// Update is called once per frame
		void Update ()
		{
		
		}
}
