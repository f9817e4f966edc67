using UnityEngine;

[CreateAssetMenu(fileName = "FormularItem", menuName = "Lottery/DominantFormular", order = 1)]
public class DominantFormular : ScriptableObject
{
    public int dominantFormularID;
    public string dominantFormularDescription;

    #region
    /// <summary>
    /// These are private and unserialized, so they keep their initial values, and OnEnable sets
    /// formularItem[0] to 1 + 3 + 4 + 5 = 13.
    /// </summary>
    int B = 1;
    int C = 3;
    int D = 4;
    int E = 5;
    int F;
    int G;
    int H;
    int I;
    int J;
    int K;
    int L;
    int M;
    int N;
    int O;
    int P;
    int Q;
    int R;
    int S;
    int T;
    int U;
    #endregion

    public int[] formularItem = new int[100];
    public int[] formularVariables = new int[10];

    public void OnEnable()
    {
        formularItem[0] = B + C + D + E;
    }
}
