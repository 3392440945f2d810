using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Draws a line from the rock's rest point to its drag position and shows the drag as a percentage
/// of the maximum.
/// </summary>
public class DrawVectorLine : MonoBehaviour {
    private Vector3 StartPostition;
    private Vector3 EndPosition;
    public Material LineMaterial; // Required Material type for lines renderers display.
    public int lengthOfLineRenderer = 20; // Size of line renderer, how long this line should be.
    public Vector2 offset;

    // Use this for initialization
    void Start () {
        // Captured once, so the rock must be at rest when this runs.
        StartPostition = transform.position; // Asign starting line position.

        LineRenderer lineRenderer = gameObject.AddComponent<LineRenderer>();
        lineRenderer.material = LineMaterial; //Link Material to line renderer.

        lineRenderer.widthMultiplier = 0.2f; // Sets how wide the lines are.
        lineRenderer.positionCount = lengthOfLineRenderer; // Sets the size of the line array.

        // This later value wins; the line holds only a start and an end point.
        lineRenderer.positionCount = 2; //Set amount of points the line can have.
    }

    // Update is called once per frame
    void Update () {
        // Requires the LineRenderer added in Start and a Rock component on this object.
        LineRenderer lineRenderer = GetComponent<LineRenderer>();

        if (gameObject.GetComponent<Rock>().isPressed) {
            lineRenderer.enabled = true;
            EndPosition = transform.position; // Asign end line position. Follow rock as it moves.
            Debug.DrawLine (StartPostition, EndPosition); // Draw line from start to end of rock.
            var distance = Vector3.Distance(StartPostition, EndPosition);
            // Example: dragged 1.5 with maxDragDistance 3 shows 50%. An object tagged PowerText
            // must exist.
            var percentDistance = distance / gameObject.GetComponent<Rock>().maxDragDistance * 100;
            GameObject.FindGameObjectWithTag("PowerText").GetComponent<Text>().text = (Mathf.Round(percentDistance)).ToString() + "%"; 
            Vector3[] positions = { StartPostition, EndPosition };

            lineRenderer.SetPositions (positions); // Use array variable to move line with. Makes line with rock.
        } else {
            lineRenderer.enabled = false;
        }

    }
}
