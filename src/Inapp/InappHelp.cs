/*
 * Empty component with no members, adding no behaviour of its own.
 */
using UnityEngine;

namespace Inapp
{
	public class InappHelp : MonoBehaviour {
	}
}
