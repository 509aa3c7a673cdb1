using UnityEngine;

/// <summary>
/// Slides this object from startingPoint to endPoint at a constant speed in world units per second,
/// starting when SetActive is called.
/// </summary>
public class MoveBucketAnimation : MonoBehaviour
{
    public Transform startingPoint;
    public Transform endPoint;
    public Transform checkPoint;
    float startTime;
    float journeyLength;
    public bool isActive;

    public float speed = 1.0f;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    public void SetActive(){
        // Keep a note of the time the movement started.
        startTime = Time.time;
        // Calculate the journey length.
        journeyLength = Vector2.Distance(startingPoint.position, endPoint.position);
        isActive = true;
        // checkPoint is overwritten with endPoint, so the inspector value is never used once
        // movement starts.
        checkPoint = endPoint;
    }
    // Update is called once per frame
    void Update()
    {
         // fractionOfJourney is not clamped above 1 here, but Vector2.Lerp clamps it, so the
         // object stops at endPoint; e.g. length 4, speed 2 reaches the end after 2 seconds.
         if(isActive){
            // Distance moved equals elapsed time times speed..
            float distCovered = (Time.time - startTime) * speed;

            // Fraction of journey completed equals current distance divided by total distance.
            float fractionOfJourney = distCovered / journeyLength;

            // Set our position as a fraction of the distance between the markers.
            transform.position = Vector2.Lerp(startingPoint.position, endPoint.position, fractionOfJourney);
            
            if(transform.position.y <= checkPoint.position.y){
            }
        }
    }
}
