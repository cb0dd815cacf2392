using UnityEngine;
using System.Collections;

public class IndexGreatUUID {
	// The suffix of the save tags. The tree does not hold it and none is made up: it is empty.
	public const string jiamistr = "";
}
