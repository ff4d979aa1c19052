/*
 * Keeps one static list of healthbarMulti ships shared by every instance, and reports whether
 * removing a ship has left the list empty.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Networking;


public class multiController : NetworkBehaviour {

	private static List	<healthbarMulti> spaceships = new List<healthbarMulti>();

	public static void addSpaceship (healthbarMulti spaceship) {
		spaceships.Add(spaceship);
	}
	public static bool removeSpaceshipAndCheckWinner (healthbarMulti spaceship) {
		spaceships.Remove(spaceship);
		if (spaceships.Count == 0){
			return true;
		}
		return false;
	}

}
