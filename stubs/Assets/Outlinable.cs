// Stand-in written for this project, standing in for the EPO Outline asset (EPOOutline):
// an Outlinable whose `enabled` toggles the outline; nothing is drawn.
namespace EPOOutline
{
    public class Outlinable : UnityEngine.MonoBehaviour
    {
    }
}
