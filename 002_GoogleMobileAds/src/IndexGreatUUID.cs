using UnityEngine;
using System.Collections;

public class IndexGreatUUID {
	// An opaque suffix of the save tags; it stands for nothing.
	public const string jiamistr = "a3f91c07";
}
