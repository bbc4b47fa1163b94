using UnityEngine;

public class SetAbove : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
		// The last sibling draws on top of the other children of its parent.
		gameObject.GetComponent<RectTransform>().SetAsLastSibling();; 
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
