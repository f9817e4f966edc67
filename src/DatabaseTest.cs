using UnityEngine;

/// <summary>
/// Runs the two database lookups once when the scene starts.
/// </summary>
public class DatabaseTest : MonoBehaviour
{
		// Use this for initialization
		void Start ()
		{
			LotteryItem item = LotteryItemDatabase.GetItem (1);
			DominantFormular dfitem = LotteryItemDatabase.GetDominantFormularItem (0);
		}
		
		// Update is called once per frame
		void Update ()
		{
		
		}
}
