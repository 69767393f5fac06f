/*
 * Holds the icon and texts that one leaderboard row displays.
 */
using UnityEngine;
using UnityEngine.UI;

public class LeadboardObject : MonoBehaviour
{
    public Image icon;
    public Text place;
    public Text playerName;
    public Text score;
}
