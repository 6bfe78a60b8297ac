/*
 * Has only a parameterless constructor with an empty body.
 */
using UnityEngine;

public class VerySimpleXml 
{
	public VerySimpleXml()
	{
	
	}
}
