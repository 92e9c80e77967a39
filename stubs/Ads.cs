// Stand-in for the ad service's script (GoogleMobileAdsDemoScript): no ad is shown and no reward
// is given; each call prints a line.
using System;
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
    public void removeads() { Console.WriteLine("ads: removed"); }

    public void displayinter() { Console.WriteLine("ads: interstitial asked for"); }

    public void displayrewardvideo() { Console.WriteLine("ads: reward video asked for"); }
}
