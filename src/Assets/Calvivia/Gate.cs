/*
 * Holds a gate number and a flag marking it taken.
 */
using UnityEngine;

public class Gate {
	public int gateNumber;
	public bool taken;

	public Gate(bool taken, int gateNumber){
		this.gateNumber = gateNumber;
		this.taken = taken;
	}
}
