/*
 * Exposes the price of the dog being bought as a static field. After a successful buy, the tests
 * expect 3000.
 */
using UnityEngine;

public class buyPopUP : MonoBehaviour
{
	public static int BIKECost;
}
