/*
 * Wanders the object endlessly: each one-second linear tween to a random point in the min/max
 * rectangle calls changePositon on completion, which starts the next.
 */
using UnityEngine;

public class RandomMovement : MonoBehaviour
{	public float maxHeight;
	public float maxWidth;
	public float minHeight;
	public float minWidth;
	void Start ()
	{
		iTween.MoveTo(gameObject,iTween.Hash("x",GetRandomNumber(minWidth,maxWidth),"y",GetRandomNumber(minHeight,maxHeight),"time",1f,"onComplete","changePositon","onCompleteTarget",gameObject,"easeType",iTween.EaseType.linear));
	}
	// Update is called once per frame
	void Update ()
	{
	
	}
	void changePositon()
	{
		iTween.MoveTo(gameObject,iTween.Hash("x",GetRandomNumber(minWidth,maxWidth),"y",GetRandomNumber(minHeight,maxHeight),"time",1f,"onComplete","changePositon","onCompleteTarget",gameObject,"easeType",iTween.EaseType.linear));
	}
	public float GetRandomNumber (float minimum, float maximum)
	{
	    // The float overload of Random.Range can return either bound, so targets include the
	    // rectangle's edges.
	    return UnityEngine.Random.Range(minimum, maximum);
	}
}
