/*
 * Derives from Selector without adding or overriding any member.
 */
using SoldeTro;
using UnityEngine;
using UnityEngine.UI;

namespace RunawayDuffy
{
	public class GameGuideSelector : Selector
	{
	}
}
