using UnityEngine;

/// <summary>
/// Both lifecycle methods are empty, so attaching this component changes nothing.
/// </summary>
public class FinalScore : MonoBehaviour {
    private float finalScore = 0;
    // Start is called before the first frame update
    void Start() {
    }

    // Update is called once per frame
    void Update() {
        
    }
}
