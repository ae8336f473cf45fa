/*
 * Marks a Suspension2D as front or back, so BikeParts can find it.
 */
using UnityEngine;

public class Suspension : Suspension2D {

	public SuspensionType type;
}
