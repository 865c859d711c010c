// Stand-in for 2D Toolkit's tk2dButton, with the members this game calls: a button that can be
// turned off (enabled) and carries an item number. Engine.Tap plays its click.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
	public int itemNumber;
}
