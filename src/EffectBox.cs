using UnityEngine;

public class EffectBox : MonoBehaviour {

    public float angle = 180f;
	// Use this for initialization
	void Start () {
        // Each box gets its own speed, 70%-130% of angle. For example, 180 gives between 126 and
        // 234 degrees per second.
        angle *= Random.Range(0.7f, 1.3f);
	}
	
	// Update is called once per frame
	void Update () {
        transform.Rotate(0, 0, angle * Time.deltaTime);
	}

    /// <summary>
    /// The object destroys itself when a tween reports completion.
    /// </summary>
    void OnTweenComplete()
    {
        Destroy(this.gameObject);
    }
}
