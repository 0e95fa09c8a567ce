/*
 * Builds the two lookup tables for the neon dancefloor: an ordered list of named animations and a
 * map from characters to light grids. Both methods return a fresh collection on each call, so
 * callers can change what they get without affecting later calls. The entries themselves point to
 * the static pattern fields of this partial class.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.Controllers.Objects.NeonDancefloor
{
	public partial class NeonDfData
	{
		/// <summary>
		/// Entries are built in a fixed order, Anim5 down to Anim1, then Random1, Alpha1, Alpha2P
		/// and the three text entries. Pattern entries pass 20 and the others pass 6.
		/// </summary>
		public static List<NeonDfAnim> AllAnims()
		{
			// The last three entries pass a string to the constructor instead of a pattern field.
			return new List<NeonDfAnim>
			{
				new NeonDfAnim(NeonDfData.Anim5, 20)
				{
					// Name is set separately from the constructor argument, so it can differ from
					// the text: "Dance Dance" is named "Dance", and "WOO HOO!" is named "WooHoo".
					Name = "Anim5"
				},
				new NeonDfAnim(NeonDfData.Anim4, 20)
				{
					Name = "Anim4"
				},
				new NeonDfAnim(NeonDfData.Anim3, 20)
				{
					Name = "Anim3"
				},
				new NeonDfAnim(NeonDfData.Anim2, 20)
				{
					Name = "Anim2"
				},
				new NeonDfAnim(NeonDfData.Anim1, 20)
				{
					Name = "Anim1"
				},
				new NeonDfAnim(NeonDfData.Rnd1, 20)
				{
					Name = "Random1"
				},
				new NeonDfAnim(NeonDfData.Alpha1, 6)
				{
					Name = "Alpha1"
				},
				new NeonDfAnim(NeonDfData.Alpha2P, 6)
				{
					Name = "Alpha2P"
				},
				new NeonDfAnim("Party Hard", 6)
				{
					Name = "Party Hard"
				},
				new NeonDfAnim("Dance Dance", 6)
				{
					Name = "Dance"
				},
				new NeonDfAnim("WOO HOO!", 6)
				{
					Name = "WooHoo"
				}
			};
		}

		/// <summary>
		/// Lookups only match uppercase A–Z, the digits, and the listed signs. Any other character,
		/// including lowercase, is not a key.
		/// </summary>
		public static Dictionary<char, NeonDfBox.LightEn[,]> AllChars()
		{
			// '_' and ' ' are separate keys mapped to different grids, SignSpace and Space. The
			// dictionary holds references to the shared static arrays, so changing a returned grid
			// changes it for every caller.
			return new Dictionary<char, NeonDfBox.LightEn[,]>
			{
				{
					'A',
					NeonDfData.charA
				},
				{
					'B',
					NeonDfData.charB
				},
				{
					'C',
					NeonDfData.charC
				},
				{
					'D',
					NeonDfData.charD
				},
				{
					'E',
					NeonDfData.charE
				},
				{
					'F',
					NeonDfData.charF
				},
				{
					'G',
					NeonDfData.charG
				},
				{
					'H',
					NeonDfData.charH
				},
				{
					'I',
					NeonDfData.charI
				},
				{
					'J',
					NeonDfData.charJ
				},
				{
					'K',
					NeonDfData.charK
				},
				{
					'L',
					NeonDfData.charL
				},
				{
					'M',
					NeonDfData.charM
				},
				{
					'N',
					NeonDfData.charN
				},
				{
					'O',
					NeonDfData.charO
				},
				{
					'P',
					NeonDfData.charP
				},
				{
					'Q',
					NeonDfData.charQ
				},
				{
					'R',
					NeonDfData.charR
				},
				{
					'S',
					NeonDfData.charS
				},
				{
					'T',
					NeonDfData.charT
				},
				{
					'U',
					NeonDfData.charU
				},
				{
					'V',
					NeonDfData.charV
				},
				{
					'W',
					NeonDfData.charW
				},
				{
					'X',
					NeonDfData.charX
				},
				{
					'Y',
					NeonDfData.charY
				},
				{
					'Z',
					NeonDfData.charZ
				},
				{
					'1',
					NeonDfData.num1
				},
				{
					'2',
					NeonDfData.num2
				},
				{
					'3',
					NeonDfData.num3
				},
				{
					'4',
					NeonDfData.num4
				},
				{
					'5',
					NeonDfData.num5
				},
				{
					'6',
					NeonDfData.num6
				},
				{
					'7',
					NeonDfData.num7
				},
				{
					'8',
					NeonDfData.num8
				},
				{
					'9',
					NeonDfData.num9
				},
				{
					'0',
					NeonDfData.num0
				},
				{
					'_',
					NeonDfData.SignSpace
				},
				{
					'!',
					NeonDfData.SignExclamation
				},
				{
					'/',
					NeonDfData.SignSlash
				},
				{
					'\\',
					NeonDfData.SignBackSlash
				},
				{
					'#',
					NeonDfData.SignHashtag
				},
				{
					' ',
					NeonDfData.Space
				}
			};
		}
	}
}
