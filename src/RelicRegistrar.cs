/*
 * Adds a list of decorative build pieces from a Unity asset bundle to the Hammer build menu
 * through Jotunn. AllRegistrations holds one RelicRegistration per piece. Each entry carries the
 * asset name, the in-game text, a set of default requirements, a description and a trailing
 * number. RegisterAllRelics walks that list once and passes each entry to RegisterRelic.
 * RegisterRelic loads the prefab and its icon by the same name, and adds or reuses the networking,
 * piece and wear components on the prefab. It then attaches effects from SFX_VFX_Registry and
 * takes station, cost and visibility from PieceConfigRegistry before adding the piece to
 * PieceManager. The only state shared between calls is a static flag that stops the pass from
 * running a second time.
 */
using Jotunn.Configs;
using Jotunn.Entities;
using Jotunn.Managers;
using System.Collections.Generic;
using UnityEngine;


namespace WelbeLix
{
    /// <summary>
    /// Each RequirementConfig below follows Jotunn's order of item name, amount, amount per station
    /// level and recover flag. For example, ("Wood",5,0,true) costs five Wood, adds nothing per
    /// level and refunds the items when the piece is taken down. The first string of an entry is
    /// the key used for every lookup: the prefab asset, the icon sprite, the prefab manager, the
    /// piece manager and the effect registry. The second string is only the text players see, so
    /// "Mandrill_Banner" can show as "Baboon Banner" without breaking anything. The field is
    /// readonly, but the list itself is not, so entries added before RegisterAllRelics runs are
    /// still registered.
    /// </summary>
    public static class RelicRegistrar
    {
        // Easy place to add/remove pieces:
        public static readonly List<RelicRegistration> AllRegistrations = new List<RelicRegistration>
{
    new RelicRegistration(
        "Syrino_Banner", "Syrino Banner",
        new RequirementConfig[]{
            new RequirementConfig("Wood",5,0,true),
            new RequirementConfig("LeatherScraps",3,0,true),
	        new RequirementConfig("DeerHide",1,0,true),
	        new RequirementConfig("RWc_Deer",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
    new RelicRegistration(
        "Darkwood_Banner", "Darkwood Banner",
        new RequirementConfig[]{
            new RequirementConfig("Wood",5,0,true),
	        new RequirementConfig("LeatherScraps",3,0,true),
	        new RequirementConfig("DeerHide",1,0,true),
	        new RequirementConfig("RWc_Deer",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
    new RelicRegistration(
        "Deadwood_Banner", "Deadwood Banner",
        new RequirementConfig[]{
            new RequirementConfig("Wood",5,0,true),
	        new RequirementConfig("LeatherScraps",3,0,true),
	        new RequirementConfig("DeerHide",1,0,true),
	        new RequirementConfig("RWc_Deer",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
    new RelicRegistration(
        "Frostwood_Banner", "Frostwood Banner",
        new RequirementConfig[]{
            new RequirementConfig("Wood",5,0,true),
	        new RequirementConfig("LeatherScraps",3,0,true),
	        new RequirementConfig("DeerHide",1,0,true),
	        new RequirementConfig("RWc_Deer",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
    new RelicRegistration(
        "Whitewood_Banner", "Whitewood Banner",
        new RequirementConfig[]{
            new RequirementConfig("Wood",5,0,true),
	        new RequirementConfig("LeatherScraps",3,0,true),
	        new RequirementConfig("DeerHide",1,0,true),
	        new RequirementConfig("RWc_Deer",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Redwood_Banner", "Redwood Banner",
        new RequirementConfig[]{
            new RequirementConfig("Wood",5,0,true),
	        new RequirementConfig("LeatherScraps",3,0,true),
	        new RequirementConfig("DeerHide",1,0,true),
	        new RequirementConfig("RWc_Deer",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Grimgrove_Banner", "Grimgrove Banner",
        new RequirementConfig[]{
            new RequirementConfig("Wood",5,0,true),
	        new RequirementConfig("LeatherScraps",3,0,true),
	        new RequirementConfig("DeerHide",1,0,true),
	        new RequirementConfig("RWc_Deer",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Acacia_Banner", "Acacia Banner",
        new RequirementConfig[]{
            new RequirementConfig("Wood",5,0,true),
	        new RequirementConfig("LeatherScraps",3,0,true),
	        new RequirementConfig("DeerHide",1,0,true),
	        new RequirementConfig("RWc_Deer",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Scarwood_Banner", "Scarwood Banner",
        new RequirementConfig[]{
            new RequirementConfig("Wood",5,0,true),
	        new RequirementConfig("LeatherScraps",3,0,true),
	        new RequirementConfig("DeerHide",1,0,true),
	        new RequirementConfig("RWc_Deer",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Jadewood_Banner", "Jadewood Banner",
        new RequirementConfig[]{
            new RequirementConfig("Wood",5,0,true),
	        new RequirementConfig("LeatherScraps",3,0,true),
	        new RequirementConfig("DeerHide",1,0,true),
	        new RequirementConfig("RWc_Deer",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Sakura_Banner", "Sakura Banner",
        new RequirementConfig[]{
            new RequirementConfig("Wood",5,0,true),
	        new RequirementConfig("LeatherScraps",3,0,true),
	        new RequirementConfig("DeerHide",1,0,true),
	        new RequirementConfig("RWc_Deer",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Slayer_Banner", "Slayer Banner",
        new RequirementConfig[]{
            new RequirementConfig("Wood",5,0,true),
	        new RequirementConfig("LeatherScraps",3,0,true),
	        new RequirementConfig("DeerHide",1,0,true),
	        new RequirementConfig("RWc_Deer",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Egypt_Banner", "Egypt Banner",
        new RequirementConfig[]{
            new RequirementConfig("Wood",5,0,true),
	        new RequirementConfig("LeatherScraps",3,0,true),
	        new RequirementConfig("DeerHide",1,0,true),
	        new RequirementConfig("RWc_Deer",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Rome_Banner", "Rome Banner",
        new RequirementConfig[]{
            new RequirementConfig("Wood",5,0,true),
	        new RequirementConfig("LeatherScraps",3,0,true),
	        new RequirementConfig("DeerHide",1,0,true),
	        new RequirementConfig("RWc_Deer",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "JJ_Banner", "Erik Halvorsen Banner",
        new RequirementConfig[]{
            new RequirementConfig("Wood",5,0,true),
	        new RequirementConfig("LeatherScraps",3,0,true),
	        new RequirementConfig("DeerHide",1,0,true),
	        new RequirementConfig("RWc_Deer",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Jonestown_Banner", "Jonestown Banner",
        new RequirementConfig[]{
            new RequirementConfig("Wood",5,0,true),
	        new RequirementConfig("LeatherScraps",3,0,true),
	        new RequirementConfig("DeerHide",1,0,true),
	        new RequirementConfig("RWc_Deer",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Jonesland_Banner", "Jonesland Banner",
        new RequirementConfig[]{
            new RequirementConfig("Wood",5,0,true),
	        new RequirementConfig("LeatherScraps",3,0,true),
	        new RequirementConfig("DeerHide",1,0,true),
	        new RequirementConfig("RWc_Deer",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Murkwood_Banner", "Murkwood Banner",
        new RequirementConfig[]{
            new RequirementConfig("Wood",5,0,true),
	        new RequirementConfig("LeatherScraps",3,0,true),
	        new RequirementConfig("DeerHide",1,0,true),
	        new RequirementConfig("RWc_Deer",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Pirate_1_Banner", "Pirate I Banner",
        new RequirementConfig[]{
            new RequirementConfig("Wood",5,0,true),
	        new RequirementConfig("LeatherScraps",3,0,true),
	        new RequirementConfig("DeerHide",1,0,true),
	        new RequirementConfig("RWc_Deer",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Pirate_2_Banner", "Pirate II Banner",
        new RequirementConfig[]{
            new RequirementConfig("Wood",5,0,true),
	        new RequirementConfig("LeatherScraps",3,0,true),
	        new RequirementConfig("DeerHide",1,0,true),
	        new RequirementConfig("RWc_Deer",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Pirate_3_Banner", "Pirate III Banner",
        new RequirementConfig[]{
            new RequirementConfig("Wood",5,0,true),
	        new RequirementConfig("LeatherScraps",3,0,true),
	        new RequirementConfig("DeerHide",1,0,true),
	        new RequirementConfig("RWc_Deer",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Pirate_4_Banner", "Pirate IV Banner",
        new RequirementConfig[]{
            new RequirementConfig("Wood",5,0,true),
	        new RequirementConfig("LeatherScraps",3,0,true),
	        new RequirementConfig("DeerHide",1,0,true),
	        new RequirementConfig("RWc_Deer",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Whisperwood_Banner", "Whisperwood Banner",
        new RequirementConfig[]{
            new RequirementConfig("Wood",5,0,true),
	        new RequirementConfig("LeatherScraps",3,0,true),
	        new RequirementConfig("DeerHide",1,0,true),
	        new RequirementConfig("RWc_Deer",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Blackwood_Banner", "Blackwood Banner",
        new RequirementConfig[]{
            new RequirementConfig("Wood",5,0,true),
	        new RequirementConfig("LeatherScraps",3,0,true),
	        new RequirementConfig("DeerHide",1,0,true),
	        new RequirementConfig("RWc_Deer",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Willowwood_Banner", "Willowwood Banner",
        new RequirementConfig[]{
            new RequirementConfig("Wood",5,0,true),
	        new RequirementConfig("LeatherScraps",3,0,true),
	        new RequirementConfig("DeerHide",1,0,true),
	        new RequirementConfig("RWc_Deer",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Elmwood_Banner", "Elmwood Banner",
        new RequirementConfig[]{
            new RequirementConfig("Wood",5,0,true),
	        new RequirementConfig("LeatherScraps",3,0,true),
	        new RequirementConfig("DeerHide",1,0,true),
	        new RequirementConfig("RWc_Deer",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Silverstone_Banner", "Silverstone Banner",
        new RequirementConfig[]{
            new RequirementConfig("Wood",5,0,true),
	        new RequirementConfig("LeatherScraps",3,0,true),
	        new RequirementConfig("DeerHide",1,0,true),
	        new RequirementConfig("RWc_Deer",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Steelstone_Banner", "Steelstone Banner",
        new RequirementConfig[]{
            new RequirementConfig("Wood",5,0,true),
	        new RequirementConfig("LeatherScraps",3,0,true),
	        new RequirementConfig("DeerHide",1,0,true),
	        new RequirementConfig("RWc_Deer",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Snake_Banner", "Snake Banner",
        new RequirementConfig[]{
            new RequirementConfig("Wood",5,0,true),
	        new RequirementConfig("LeatherScraps",3,0,true),
	        new RequirementConfig("DeerHide",1,0,true),
	        new RequirementConfig("RWc_Deer",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Gorilla_Banner", "Gorilla Banner",
        new RequirementConfig[]{
            new RequirementConfig("Wood",5,0,true),
	        new RequirementConfig("LeatherScraps",3,0,true),
	        new RequirementConfig("DeerHide",1,0,true),
	        new RequirementConfig("RWc_Deer",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Orangutan_Banner", "Orangutan Banner",
        new RequirementConfig[]{
            new RequirementConfig("Wood",5,0,true),
	        new RequirementConfig("LeatherScraps",3,0,true),
	        new RequirementConfig("DeerHide",1,0,true),
	        new RequirementConfig("RWc_Deer",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Mandrill_Banner", "Baboon Banner",
        new RequirementConfig[]{
            new RequirementConfig("Wood",5,0,true),
	        new RequirementConfig("LeatherScraps",3,0,true),
	        new RequirementConfig("DeerHide",1,0,true),
	        new RequirementConfig("RWc_Deer",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Eagle_Banner", "Eagle Banner",
        new RequirementConfig[]{
            new RequirementConfig("Wood",5,0,true),
	        new RequirementConfig("LeatherScraps",3,0,true),
	        new RequirementConfig("DeerHide",1,0,true),
	        new RequirementConfig("RWc_Deer",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Sandstone_Banner", "Sandstone Banner",
        new RequirementConfig[]{
            new RequirementConfig("Wood",5,0,true),
	        new RequirementConfig("LeatherScraps",3,0,true),
	        new RequirementConfig("DeerHide",1,0,true),
	        new RequirementConfig("RWc_Deer",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Dragonstone_Banner", "Dragonstone Banner",
        new RequirementConfig[]{
            new RequirementConfig("Wood",5,0,true),
	        new RequirementConfig("LeatherScraps",3,0,true),
	        new RequirementConfig("DeerHide",1,0,true),
	        new RequirementConfig("RWc_Deer",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Wyrmwood_Banner", "Wyrmwood Banner",
        new RequirementConfig[]{
            new RequirementConfig("Wood",5,0,true),
	        new RequirementConfig("LeatherScraps",3,0,true),
	        new RequirementConfig("DeerHide",1,0,true),
	        new RequirementConfig("RWc_Deer",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Dreadmire_Banner", "Dreadmire Banner",
        new RequirementConfig[]{
            new RequirementConfig("Wood",5,0,true),
	        new RequirementConfig("LeatherScraps",3,0,true),
	        new RequirementConfig("DeerHide",1,0,true),
	        new RequirementConfig("RWc_Deer",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "TheWall_Banner", "TheWall Banner",
        new RequirementConfig[]{
            new RequirementConfig("Wood",5,0,true),
	        new RequirementConfig("LeatherScraps",3,0,true),
	        new RequirementConfig("DeerHide",1,0,true),
	        new RequirementConfig("RWc_Deer",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "TheSyrino_Wall_Banner", "The Syrino Wall Banner",
        new RequirementConfig[]{
            new RequirementConfig("BronzeNails",2,0,true),
	        new RequirementConfig("LeatherScraps",5,0,true),
	        new RequirementConfig("DeerHide",2,0,true),
	        new RequirementConfig("RWc_Deer",10,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Darkwood_Wall_Banner", "Darkwood Wall Banner",
        new RequirementConfig[]{
            new RequirementConfig("BronzeNails",2,0,true),
	        new RequirementConfig("LeatherScraps",5,0,true),
	        new RequirementConfig("DeerHide",2,0,true),
	        new RequirementConfig("RWc_Deer",10,0,true),
        },
        "A custom decorative piece.",
        0
    ),
    new RelicRegistration(
        "Deadwood_Wall_Banner", "Deadwood Wall Banner",
        new RequirementConfig[]{
            new RequirementConfig("BronzeNails",2,0,true),
	        new RequirementConfig("LeatherScraps",5,0,true),
	        new RequirementConfig("DeerHide",2,0,true),
	        new RequirementConfig("RWc_Deer",10,0,true),
        },
        "A custom decorative piece.",
        0
    ),
    new RelicRegistration(
        "Frostwood_Wall_Banner", "Frostwood Wall Banner",
        new RequirementConfig[]{
            new RequirementConfig("BronzeNails",2,0,true),
	        new RequirementConfig("LeatherScraps",5,0,true),
	        new RequirementConfig("DeerHide",2,0,true),
	        new RequirementConfig("RWc_Deer",10,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Whitewood_Wall_Banner", "Whitewood Wall Banner",
        new RequirementConfig[]{
            new RequirementConfig("BronzeNails",2,0,true),
	        new RequirementConfig("LeatherScraps",5,0,true),
	        new RequirementConfig("DeerHide",2,0,true),
	        new RequirementConfig("RWc_Deer",10,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Redwood_Wall_Banner", "Redwood Wall Banner",
        new RequirementConfig[]{
            new RequirementConfig("BronzeNails",2,0,true),
	        new RequirementConfig("LeatherScraps",5,0,true),
	        new RequirementConfig("DeerHide",2,0,true),
	        new RequirementConfig("RWc_Deer",10,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Grimgrove_Wall_Banner", "Grimgrove Wall Banner",
        new RequirementConfig[]{
            new RequirementConfig("BronzeNails",2,0,true),
	        new RequirementConfig("LeatherScraps",5,0,true),
	        new RequirementConfig("DeerHide",2,0,true),
	        new RequirementConfig("RWc_Deer",10,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Acacia_Wall_Banner", "Acacia Wall Banner",
        new RequirementConfig[]{
            new RequirementConfig("BronzeNails",2,0,true),
	        new RequirementConfig("LeatherScraps",5,0,true),
	        new RequirementConfig("DeerHide",2,0,true),
	        new RequirementConfig("RWc_Deer",10,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Scarwood_Wall_Banner", "Scarewood Wall Banner",
        new RequirementConfig[]{
            new RequirementConfig("BronzeNails",2,0,true),
	        new RequirementConfig("LeatherScraps",5,0,true),
	        new RequirementConfig("DeerHide",2,0,true),
	        new RequirementConfig("RWc_Deer",10,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Jadewood_Wall_Banner", "Jadewood Wall Banner",
        new RequirementConfig[]{
            new RequirementConfig("BronzeNails",2,0,true),
	        new RequirementConfig("LeatherScraps",5,0,true),
	        new RequirementConfig("DeerHide",2,0,true),
	        new RequirementConfig("RWc_Deer",10,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Sakura_Wall_Banner", "Sakura Wall Banner",
        new RequirementConfig[]{
            new RequirementConfig("BronzeNails",2,0,true),
	        new RequirementConfig("LeatherScraps",5,0,true),
	        new RequirementConfig("DeerHide",2,0,true),
	        new RequirementConfig("RWc_Deer",10,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Slayer_Wall_Banner", "Slayer Wall Banner",
        new RequirementConfig[]{
            new RequirementConfig("BronzeNails",2,0,true),
	        new RequirementConfig("LeatherScraps",5,0,true),
	        new RequirementConfig("DeerHide",2,0,true),
	        new RequirementConfig("RWc_Deer",10,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Egypt_Wall_Banner", "Egypt Wall Banner",
        new RequirementConfig[]{
            new RequirementConfig("BronzeNails",2,0,true),
	        new RequirementConfig("LeatherScraps",5,0,true),
	        new RequirementConfig("DeerHide",2,0,true),
	        new RequirementConfig("RWc_Deer",10,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Rome_Wall_Banner", "Rome Wall Banner",
        new RequirementConfig[]{
            new RequirementConfig("BronzeNails",2,0,true),
	        new RequirementConfig("LeatherScraps",5,0,true),
	        new RequirementConfig("DeerHide",2,0,true),
	        new RequirementConfig("RWc_Deer",10,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "JJ_Wall_Banner", "Erik Halvorsen Wall Banner",
        new RequirementConfig[]{
            new RequirementConfig("BronzeNails",2,0,true),
	        new RequirementConfig("LeatherScraps",5,0,true),
	        new RequirementConfig("DeerHide",2,0,true),
	        new RequirementConfig("RWc_Deer",10,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Jonestown_Wall_Banner", "Jonestown Wall Banner",
        new RequirementConfig[]{
            new RequirementConfig("BronzeNails",2,0,true),
	        new RequirementConfig("LeatherScraps",5,0,true),
	        new RequirementConfig("DeerHide",2,0,true),
	        new RequirementConfig("RWc_Deer",10,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Jonesland_Wall_Banner", "Jonesland Wall Banner",
        new RequirementConfig[]{
            new RequirementConfig("BronzeNails",2,0,true),
	        new RequirementConfig("LeatherScraps",5,0,true),
	        new RequirementConfig("DeerHide",2,0,true),
	        new RequirementConfig("RWc_Deer",10,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Murkwood_Wall_Banner", "Murkwood Wall Banner",
        new RequirementConfig[]{
            new RequirementConfig("BronzeNails",2,0,true),
	        new RequirementConfig("LeatherScraps",5,0,true),
	        new RequirementConfig("DeerHide",2,0,true),
	        new RequirementConfig("RWc_Deer",10,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Pirate_1_Wall_Banner", "Pirate I Wall Banner",
        new RequirementConfig[]{
            new RequirementConfig("BronzeNails",2,0,true),
	        new RequirementConfig("LeatherScraps",5,0,true),
	        new RequirementConfig("DeerHide",2,0,true),
	        new RequirementConfig("RWc_Deer",10,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Pirate_2_Wall_Banner", "Pirate II Wall Banner",
        new RequirementConfig[]{
            new RequirementConfig("BronzeNails",2,0,true),
	        new RequirementConfig("LeatherScraps",5,0,true),
	        new RequirementConfig("DeerHide",2,0,true),
	        new RequirementConfig("RWc_Deer",10,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Pirate_3_Wall_Banner", "Pirate III Wall Banner",
        new RequirementConfig[]{
            new RequirementConfig("BronzeNails",2,0,true),
	        new RequirementConfig("LeatherScraps",5,0,true),
	        new RequirementConfig("DeerHide",2,0,true),
	        new RequirementConfig("RWc_Deer",10,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Pirate_4_Wall_Banner", "Pirate IV Wall Banner",
        new RequirementConfig[]{
            new RequirementConfig("BronzeNails",2,0,true),
	        new RequirementConfig("LeatherScraps",5,0,true),
	        new RequirementConfig("DeerHide",2,0,true),
	        new RequirementConfig("RWc_Deer",10,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Whisperwood_Wall_Banner", "Whisperwood Wall Banner",
        new RequirementConfig[]{
            new RequirementConfig("BronzeNails",2,0,true),
	        new RequirementConfig("LeatherScraps",5,0,true),
	        new RequirementConfig("DeerHide",2,0,true),
	        new RequirementConfig("RWc_Deer",10,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Blackwood_Wall_Banner", "Blackwood Wall Banner",
        new RequirementConfig[]{
            new RequirementConfig("BronzeNails",2,0,true),
	        new RequirementConfig("LeatherScraps",5,0,true),
	        new RequirementConfig("DeerHide",2,0,true),
	        new RequirementConfig("RWc_Deer",10,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Willowwood_Wall_Banner", "Willowwood Wall Banner",
        new RequirementConfig[]{
            new RequirementConfig("BronzeNails",2,0,true),
	        new RequirementConfig("LeatherScraps",5,0,true),
	        new RequirementConfig("DeerHide",2,0,true),
	        new RequirementConfig("RWc_Deer",10,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Elmwood_Wall_Banner", "Elmwood Wall Banner",
        new RequirementConfig[]{
            new RequirementConfig("BronzeNails",2,0,true),
	        new RequirementConfig("LeatherScraps",5,0,true),
	        new RequirementConfig("DeerHide",2,0,true),
	        new RequirementConfig("RWc_Deer",10,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Silverstone_Wall_Banner", "Silverstone Wall Banner",
        new RequirementConfig[]{
            new RequirementConfig("BronzeNails",2,0,true),
	        new RequirementConfig("LeatherScraps",5,0,true),
	        new RequirementConfig("DeerHide",2,0,true),
	        new RequirementConfig("RWc_Deer",10,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Steelstone_Wall_Banner", "Steelstone Wall Banner",
        new RequirementConfig[]{
            new RequirementConfig("BronzeNails",2,0,true),
	        new RequirementConfig("LeatherScraps",5,0,true),
	        new RequirementConfig("DeerHide",2,0,true),
	        new RequirementConfig("RWc_Deer",10,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Snake_Wall_Banner", "Snake Wall Banner",
        new RequirementConfig[]{
            new RequirementConfig("BronzeNails",2,0,true),
	        new RequirementConfig("LeatherScraps",5,0,true),
	        new RequirementConfig("DeerHide",2,0,true),
	        new RequirementConfig("RWc_Deer",10,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Gorilla_Wall_Banner", "Gorilla Wall Banner",
        new RequirementConfig[]{
            new RequirementConfig("BronzeNails",2,0,true),
	        new RequirementConfig("LeatherScraps",5,0,true),
	        new RequirementConfig("DeerHide",2,0,true),
	        new RequirementConfig("RWc_Deer",10,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Orangutan_Wall_Banner", "Orangutan Wall Banner",
        new RequirementConfig[]{
            new RequirementConfig("BronzeNails",2,0,true),
	        new RequirementConfig("LeatherScraps",5,0,true),
	        new RequirementConfig("DeerHide",2,0,true),
	        new RequirementConfig("RWc_Deer",10,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Mandrill_Wall_Banner", "Baboon Wall Banner",
        new RequirementConfig[]{
            new RequirementConfig("BronzeNails",2,0,true),
	        new RequirementConfig("LeatherScraps",5,0,true),
	        new RequirementConfig("DeerHide",2,0,true),
	        new RequirementConfig("RWc_Deer",10,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Eagle_Wall_Banner", "Eagle Wall Banner",
        new RequirementConfig[]{
            new RequirementConfig("BronzeNails",2,0,true),
	        new RequirementConfig("LeatherScraps",5,0,true),
	        new RequirementConfig("DeerHide",2,0,true),
	        new RequirementConfig("RWc_Deer",10,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Sandstone_Wall_Banner", "Sandstone Wall Banner",
        new RequirementConfig[]{
            new RequirementConfig("BronzeNails",2,0,true),
	        new RequirementConfig("LeatherScraps",5,0,true),
	        new RequirementConfig("DeerHide",2,0,true),
	        new RequirementConfig("RWc_Deer",10,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Dragonstone_Wall_Banner", "Dragonstone Wall Banner",
        new RequirementConfig[]{
            new RequirementConfig("BronzeNails",2,0,true),
	        new RequirementConfig("LeatherScraps",5,0,true),
	        new RequirementConfig("DeerHide",2,0,true),
	        new RequirementConfig("RWc_Deer",10,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Wyrmwood_Wall_Banner", "Wyrmwood Wall Banner",
        new RequirementConfig[]{
            new RequirementConfig("BronzeNails",2,0,true),
	        new RequirementConfig("LeatherScraps",5,0,true),
	        new RequirementConfig("DeerHide",2,0,true),
	        new RequirementConfig("RWc_Deer",10,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Dreadmire_Wall_Banner", "Dreadmire Wall Banner",
        new RequirementConfig[]{
            new RequirementConfig("BronzeNails",2,0,true),
	        new RequirementConfig("LeatherScraps",5,0,true),
	        new RequirementConfig("DeerHide",2,0,true),
	        new RequirementConfig("RWc_Deer",10,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "TheWall_Wall_Banner", "TheWall Wall Banner",
        new RequirementConfig[]{
            new RequirementConfig("BronzeNails",2,0,true),
	        new RequirementConfig("LeatherScraps",5,0,true),
	        new RequirementConfig("DeerHide",2,0,true),
	        new RequirementConfig("RWc_Deer",10,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Syrino_Gate_Banner", "Syrino Gate Banner ",
        new RequirementConfig[]{
            new RequirementConfig("RoundLog",25,0,true),
	        new RequirementConfig("LeatherScraps",10,0,true),
	        new RequirementConfig("DeerHide",3,0,true),
	        new RequirementConfig("RWc_Bear",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Darkwood_Gate_Banner", "Darkwood Gate Banner",
        new RequirementConfig[]{
            new RequirementConfig("RoundLog",25,0,true),
	        new RequirementConfig("LeatherScraps",10,0,true),
	        new RequirementConfig("DeerHide",3,0,true),
	        new RequirementConfig("RWc_Bear",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Deadwood_Gate_Banner", "Deadwood Gate Banner",
        new RequirementConfig[]{
            new RequirementConfig("RoundLog",25,0,true),
	        new RequirementConfig("LeatherScraps",10,0,true),
	        new RequirementConfig("DeerHide",3,0,true),
	        new RequirementConfig("RWc_Bear",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Frostwood_Gate_Banner", "Frostwood Gate Banner",
        new RequirementConfig[]{
            new RequirementConfig("RoundLog",25,0,true),
	        new RequirementConfig("LeatherScraps",10,0,true),
	        new RequirementConfig("DeerHide",3,0,true),
	        new RequirementConfig("RWc_Bear",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Whitewood_Gate_Banner", "Whitewood Gate Banner",
        new RequirementConfig[]{
            new RequirementConfig("RoundLog",25,0,true),
	        new RequirementConfig("LeatherScraps",10,0,true),
	        new RequirementConfig("DeerHide",3,0,true),
	        new RequirementConfig("RWc_Bear",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Redwood_Gate_Banner", "Redwood Gate Banner",
        new RequirementConfig[]{
            new RequirementConfig("RoundLog",25,0,true),
	        new RequirementConfig("LeatherScraps",10,0,true),
	        new RequirementConfig("DeerHide",3,0,true),
	        new RequirementConfig("RWc_Bear",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Grimgrove_Gate_Banner", "Grimgrove Gate Banner",
        new RequirementConfig[]{
            new RequirementConfig("RoundLog",25,0,true),
	        new RequirementConfig("LeatherScraps",10,0,true),
	        new RequirementConfig("DeerHide",3,0,true),
	        new RequirementConfig("RWc_Bear",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Acacia_Gate_Banner", "Acacia Gate Banner",
        new RequirementConfig[]{
            new RequirementConfig("RoundLog",25,0,true),
	        new RequirementConfig("LeatherScraps",10,0,true),
	        new RequirementConfig("DeerHide",3,0,true),
	        new RequirementConfig("RWc_Bear",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Scarwood_Gate_Banner", "Scarewood Gate Banner",
        new RequirementConfig[]{
            new RequirementConfig("RoundLog",25,0,true),
	        new RequirementConfig("LeatherScraps",10,0,true),
	        new RequirementConfig("DeerHide",3,0,true),
	        new RequirementConfig("RWc_Bear",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Jadewood_Gate_Banner", "Jadewood Gate Banner",
        new RequirementConfig[]{
            new RequirementConfig("RoundLog",25,0,true),
	        new RequirementConfig("LeatherScraps",10,0,true),
	        new RequirementConfig("DeerHide",3,0,true),
	        new RequirementConfig("RWc_Bear",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Sakura_Gate_Banner", "Sakura Gate Banner",
        new RequirementConfig[]{
            new RequirementConfig("RoundLog",25,0,true),
	        new RequirementConfig("LeatherScraps",10,0,true),
	        new RequirementConfig("DeerHide",3,0,true),
	        new RequirementConfig("RWc_Bear",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Slayer_Gate_Banner", "Slayer`s Gate Banner",
        new RequirementConfig[]{
            new RequirementConfig("RoundLog",25,0,true),
	        new RequirementConfig("LeatherScraps",10,0,true),
	        new RequirementConfig("DeerHide",3,0,true),
	        new RequirementConfig("RWc_Bear",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Egypt_Gate_Banner", "Egypt Gate Banner",
        new RequirementConfig[]{
            new RequirementConfig("RoundLog",25,0,true),
	        new RequirementConfig("LeatherScraps",10,0,true),
	        new RequirementConfig("DeerHide",3,0,true),
	        new RequirementConfig("RWc_Bear",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Rome_Gate_Banner", "Rome Gate Banner",
        new RequirementConfig[]{
            new RequirementConfig("RoundLog",25,0,true),
	        new RequirementConfig("LeatherScraps",10,0,true),
	        new RequirementConfig("DeerHide",3,0,true),
	        new RequirementConfig("RWc_Bear",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "JJ_Gate_Banner", "Erik Halvorsen Gate Banner",
        new RequirementConfig[]{
            new RequirementConfig("RoundLog",25,0,true),
	        new RequirementConfig("LeatherScraps",10,0,true),
	        new RequirementConfig("DeerHide",3,0,true),
	        new RequirementConfig("RWc_Bear",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Jonestown_Gate_Banner", "Jonestown Gate Banner",
        new RequirementConfig[]{
            new RequirementConfig("RoundLog",25,0,true),
	        new RequirementConfig("LeatherScraps",10,0,true),
	        new RequirementConfig("DeerHide",3,0,true),
	        new RequirementConfig("RWc_Bear",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Jonesland_Gate_Banner", "Jonesland Gate Banner",
        new RequirementConfig[]{
            new RequirementConfig("RoundLog",25,0,true),
	        new RequirementConfig("LeatherScraps",10,0,true),
	        new RequirementConfig("DeerHide",3,0,true),
	        new RequirementConfig("RWc_Bear",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Murkwood_Gate_Banner", "Murkwood Gate Banner",
        new RequirementConfig[]{
            new RequirementConfig("RoundLog",25,0,true),
	        new RequirementConfig("LeatherScraps",10,0,true),
	        new RequirementConfig("DeerHide",3,0,true),
	        new RequirementConfig("RWc_Bear",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Pirate_1_Gate_Banner", "Pirate I Gate Banner",
        new RequirementConfig[]{
            new RequirementConfig("RoundLog",25,0,true),
	        new RequirementConfig("LeatherScraps",10,0,true),
	        new RequirementConfig("DeerHide",3,0,true),
	        new RequirementConfig("RWc_Bear",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Pirate_2_Gate_Banner", "Pirate II Gate Banner",
        new RequirementConfig[]{
            new RequirementConfig("RoundLog",25,0,true),
	        new RequirementConfig("LeatherScraps",10,0,true),
	        new RequirementConfig("DeerHide",3,0,true),
	        new RequirementConfig("RWc_Bear",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Pirate_3_Gate_Banner", "Pirate III Gate Banner",
        new RequirementConfig[]{
            new RequirementConfig("RoundLog",25,0,true),
	        new RequirementConfig("LeatherScraps",10,0,true),
	        new RequirementConfig("DeerHide",3,0,true),
	        new RequirementConfig("RWc_Bear",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Pirate_4_Gate_Banner", "Pirate IV Gate Banner",
        new RequirementConfig[]{
            new RequirementConfig("RoundLog",25,0,true),
	        new RequirementConfig("LeatherScraps",10,0,true),
	        new RequirementConfig("DeerHide",3,0,true),
	        new RequirementConfig("RWc_Bear",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Whisperwood_Gate_Banner", "Whisperwood Gate Banner",
        new RequirementConfig[]{
            new RequirementConfig("RoundLog",25,0,true),
	        new RequirementConfig("LeatherScraps",10,0,true),
	        new RequirementConfig("DeerHide",3,0,true),
	        new RequirementConfig("RWc_Bear",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Blackwood_Gate_Banner", "Blackwood Gate Banner",
        new RequirementConfig[]{
            new RequirementConfig("RoundLog",25,0,true),
	        new RequirementConfig("LeatherScraps",10,0,true),
	        new RequirementConfig("DeerHide",3,0,true),
	        new RequirementConfig("RWc_Bear",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Willowwood_Gate_Banner", "Willowwood Gate Banner",
        new RequirementConfig[]{
            new RequirementConfig("RoundLog",25,0,true),
	        new RequirementConfig("LeatherScraps",10,0,true),
	        new RequirementConfig("DeerHide",3,0,true),
	        new RequirementConfig("RWc_Bear",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Elmwood_Gate_Banner", "Elmwood Gate Banner",
        new RequirementConfig[]{
            new RequirementConfig("RoundLog",25,0,true),
	        new RequirementConfig("LeatherScraps",10,0,true),
	        new RequirementConfig("DeerHide",3,0,true),
	        new RequirementConfig("RWc_Bear",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Silverstone_Gate_Banner", "Silverstone Gate Banner",
        new RequirementConfig[]{
            new RequirementConfig("RoundLog",25,0,true),
	        new RequirementConfig("LeatherScraps",10,0,true),
	        new RequirementConfig("DeerHide",3,0,true),
	        new RequirementConfig("RWc_Bear",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Steelstone_Gate_Banner", "Steelstone Gate Banner",
        new RequirementConfig[]{
            new RequirementConfig("RoundLog",25,0,true),
	        new RequirementConfig("LeatherScraps",10,0,true),
	        new RequirementConfig("DeerHide",3,0,true),
	        new RequirementConfig("RWc_Bear",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Snake_Gate_Banner", "Snake Gate Banner",
        new RequirementConfig[]{
            new RequirementConfig("RoundLog",25,0,true),
	        new RequirementConfig("LeatherScraps",10,0,true),
	        new RequirementConfig("DeerHide",3,0,true),
	        new RequirementConfig("RWc_Bear",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Gorilla_Gate_Banner", "Gorilla Gate Banner",
        new RequirementConfig[]{
            new RequirementConfig("RoundLog",25,0,true),
	        new RequirementConfig("LeatherScraps",10,0,true),
	        new RequirementConfig("DeerHide",3,0,true),
	        new RequirementConfig("RWc_Bear",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Orangutan_Gate_Banner", "Orangutan Gate Banner",
        new RequirementConfig[]{
            new RequirementConfig("RoundLog",25,0,true),
	        new RequirementConfig("LeatherScraps",10,0,true),
	        new RequirementConfig("DeerHide",3,0,true),
	        new RequirementConfig("RWc_Bear",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Mandrill_Gate_Banner", "Baboon Gate Banner",
        new RequirementConfig[]{
            new RequirementConfig("RoundLog",25,0,true),
	        new RequirementConfig("LeatherScraps",10,0,true),
	        new RequirementConfig("DeerHide",3,0,true),
	        new RequirementConfig("RWc_Bear",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Eagle_Gate_Banner", "Eagle Gate Banner",
        new RequirementConfig[]{
            new RequirementConfig("RoundLog",25,0,true),
	        new RequirementConfig("LeatherScraps",10,0,true),
	        new RequirementConfig("DeerHide",3,0,true),
	        new RequirementConfig("RWc_Bear",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Dreadmire_Gate_Banner", "Dreadmire Gate Banner",
        new RequirementConfig[]{
            new RequirementConfig("RoundLog",25,0,true),
	        new RequirementConfig("LeatherScraps",10,0,true),
	        new RequirementConfig("DeerHide",3,0,true),
	        new RequirementConfig("RWc_Bear",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "TheWall_Gate_Banner", "TheWall Gate Banner",
        new RequirementConfig[]{
            new RequirementConfig("RoundLog",25,0,true),
	        new RequirementConfig("LeatherScraps",10,0,true),
	        new RequirementConfig("DeerHide",3,0,true),
	        new RequirementConfig("RWc_Bear",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Sandstone_Gate_Banner", "Sandstone Entrance Banner",
        new RequirementConfig[]{
            new RequirementConfig("Stone",100,0,true),
	        new RequirementConfig("LeatherScraps",10,0,true),
	        new RequirementConfig("DeerHide",3,0,true),
	        new RequirementConfig("RWc_Bear",20,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Dragonstone_Gate_Banner", "Dragonstone Entrance Banner",
        new RequirementConfig[]{
            new RequirementConfig("Stone",50,0,true),
	        new RequirementConfig("LeatherScraps",10,0,true),
	        new RequirementConfig("DeerHide",3,0,true),
	        new RequirementConfig("RWc_Snake",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Wyrmwood_Gate_Banner", "Wyrmwood Entrance Banner",
        new RequirementConfig[]{
            new RequirementConfig("Stone",100,0,true),
	        new RequirementConfig("LeatherScraps",10,0,true),
	        new RequirementConfig("DeerHide",3,0,true),
	        new RequirementConfig("RWc_Wolf",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Biome_Gate_1", "World Gate I.",
        new RequirementConfig[]{
            new RequirementConfig("Stone",100,0,true),
	        new RequirementConfig("RWc_Wolf",5,0,true),
	        new RequirementConfig("RWc_Lion",1,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Biome_Gate_2", "World Gate II.",
        new RequirementConfig[]{
            new RequirementConfig("Stone",50,0,true),
	        new RequirementConfig("RWc_Snake",5,0,true),
	        new RequirementConfig("RWc_Lion",1,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Biome_Gate_3", "World Gate III.",
        new RequirementConfig[]{
            new RequirementConfig("Stone",100,0,true),
	        new RequirementConfig("RWc_Bear",20,0,true),
	        new RequirementConfig("RWc_Lion",1,0,true),
        },
        "A custom decorative piece.",
        0
    ),
	new RelicRegistration(
        "Biome_Gate_Lamp", "World Gate Lamp I.",
        new RequirementConfig[]{
            new RequirementConfig("Stone",5,0,true),
	        new RequirementConfig("Resin",5,0,true),
        },
        "A custom decorative piece.",
        0
    ),
};
        /// <summary>
        /// Becomes true only after a complete pass over AllRegistrations. Nothing in this class
        /// sets it back to false, so it stays true for the rest of the process.
        /// </summary>
        private static bool wasAlreadyRegistered = false;
        /// <summary>
        /// Call this after the asset bundle has loaded and while PieceManager and PrefabManager are
        /// available. Each entry is handled on its own, so one broken entry does not stop the
        /// others. Entries are processed in list order, and that order is the order in which they
        /// reach PieceManager.
        /// </summary>
        public static void RegisterAllRelics(AssetBundle bundle)
        {
            // A null bundle returns before the flag is set. This means an early call made before
            // the bundle exists does not block a later call that passes the loaded bundle. A
            // second call after a successful pass does nothing at all, even if entries were added
            // to the list in between.
            if (wasAlreadyRegistered || bundle == null) 
                return;

            // Counts entries that RegisterRelic reported as done. That includes entries whose
            // prefab was already known to the prefab manager.
            int registered = 0;
            // Counts entries that RegisterRelic rejected, such as a name with no matching
            // GameObject in the bundle.
            int skipped = 0;

            // The foreach loop reads the list while it runs, so the list must not be changed
            // during the pass, or the enumerator will throw.
            foreach (var reg in AllRegistrations)
            {
                // A false result only adds to the skip count. The loop goes on with the next
                // entry, and no exception comes from a missing asset.
                if (RegisterRelic(bundle, reg))
                    registered++;
                else
                    skipped++;
            }


            // This line runs even when some entries were skipped. A missing prefab therefore gets
            // no second try on a later call in the same process.
            wasAlreadyRegistered = true; // Mark as registered
        }


        /// <summary>
        /// Returns true when the piece is set up now, or when a prefab of the same name already
        /// exists. Returns false when the bundle is null or has no GameObject of that name. It
        /// changes the prefab it loads from the bundle directly: components are added and fields
        /// are overwritten on that object. The same object is then handed to Jotunn.
        /// </summary>
        private static bool RegisterRelic(AssetBundle bundle, RelicRegistration reg)
        {

            if (bundle == null) 
                return false;

            // A name the prefab manager already knows is reported as success and left completely
            // unchanged. A duplicate entry in AllRegistrations, or a second registration of a name
            // another mod already used, therefore does not replace the first prefab or its piece
            // settings.
            if (PrefabManager.Instance.GetPrefab(reg.PrefabName) != null) 
                return true;
            // Load the prefab GameObject by name and add registration components.
            GameObject prefab = bundle.LoadAsset<GameObject>(reg.PrefabName);

            // LoadAsset returns null when the bundle has no GameObject under this exact name. A
            // spelling mismatch between the list entry and the asset therefore shows up here.
            if (prefab == null)
            {
                // Only a warning is logged, so the game keeps running without this piece. The
                // prefab name is included so the broken entry is easy to find.
                Jotunn.Logger.LogWarning($"[WelbeLix] Missing prefab: {reg.PrefabName}");
                // Reported as skipped. Because the pass flag is set after the loop anyway, this
                // entry is not retried.
                return false;
            }

            // Ensure the prefab GameObject name matches the registration name
            prefab.name = reg.PrefabName;

            // ---------- ZNetView FIRST ----------
            ZNetView netView = prefab.GetComponent<ZNetView>();
            // Reuses a ZNetView set up in the Unity prefab, or adds one when it is missing. Either
            // way, the settings below are then forced onto it.
            if (netView == null)
                netView = prefab.AddComponent<ZNetView>();

            // A persistent ZNetView keeps the placed object's network data when the world is
            // saved. Without it, a built piece would not survive a reload.
            netView.m_persistent = true;
            // Sends the scale the object had when it was created to other clients, so a piece
            // spawned at a non-default scale looks the same for everyone.
            netView.m_syncInitialScale = true;

            // ---------- TRANSFORM ----------
            if (!prefab.GetComponent<ZSyncTransform>())
                prefab.AddComponent<ZSyncTransform>();

            // ---------- PIECE ----------
            Piece piece = prefab.GetComponent<Piece>();
            // Same pattern as the network view: a Piece from the prefab is kept if present,
            // otherwise one is added. Either way, the fields below overwrite whatever the prefab
            // stored.
            if (piece == null)
                piece = prefab.AddComponent<Piece>();

            // The name comes from the registration's display string rather than the prefab, so
            // changing the text in AllRegistrations changes what the build menu shows.
            piece.m_name = reg.DisplayName;
            // The description is copied as given from the entry, replacing any description stored
            // on the prefab.
            piece.m_description = reg.Description;

            // Clearing this flag lets the piece be placed on other built pieces as well as on
            // terrain, whatever the prefab had.
            piece.m_groundOnly = false;

            // ---------- SFX / VFX ----------
            if (reg.PrefabName.StartsWith("Biome_Gate"))
            {

                if (piece == null)
                {
                    UnityEngine.Debug.LogError($"[WelbeLix] {reg.PrefabName} missing Piece (set in Unity)");
                    return false;
                }

                if (netView == null)
                {
                    UnityEngine.Debug.LogError($"[WelbeLix] {reg.PrefabName} missing ZNetView (set in Unity)");
                    return false;
                }
            }

            // Looks up the four effect prefabs by the same asset name. Each one can come back
            // null, and the lists built below only take the non-null ones.
            SFX_VFX_Registry.GetEffects(
            reg.PrefabName,
            out var buildVfx,
            out var buildSfx,
            out var destroyVfx,
            out var destroySfx
            );


            // A new EffectList is always built, so any place effect stored on the prefab is
            // replaced, not merged.
            var placeEffects = new EffectList();
            // A temporary list collects the effects so the array below has no null slots. For
            // example, sound present and visual missing gives an array of length one.
            var placeList = new List<EffectList.EffectData>();

            // The build sound is added before the build visual, so when both exist the sound is
            // element 0 and the visual is element 1.
            if (buildSfx != null)
                placeList.Add(new EffectList.EffectData { m_prefab = buildSfx, m_enabled = true });

            // With neither build effect found, the list stays empty. Placing the piece then plays
            // nothing, rather than any effect stored on the prefab.
            if (buildVfx != null)
                placeList.Add(new EffectList.EffectData { m_prefab = buildVfx, m_enabled = true });

            // ToArray copies the collected entries into the fixed array that EffectList uses.
            placeEffects.m_effectPrefabs = placeList.ToArray();
            // Assigned only after the array is filled, so the piece never holds a half-built list.
            piece.m_placeEffect = placeEffects;


            // ---------- WEAR AND TEAR ----------
            WearNTear wnt = prefab.GetComponent<WearNTear>();
            // WearNTear gives the piece health and destruction handling. A copy from the prefab is
            // reused when present, otherwise one is added.
            if (wnt == null)
                wnt = prefab.AddComponent<WearNTear>();

            // Every piece registered here gets the same fixed health of 1000, whatever the
            // prefab's WearNTear held before.
            wnt.m_health = 1000f;
            // Turns off the wear a piece takes when left without a roof, so banners placed
            // outdoors do not decay in rain.
            wnt.m_noRoofWear = true;

            // A fresh destroyed-effect list replaces whatever the prefab had, in the same way as
            // the place effects above.
            var destroyedEffects = new EffectList();
            // The visual is added first and the sound second. This is the reverse of the order
            // used for the build effects.
            var destroyList = new List<EffectList.EffectData>();

            // A missing destroy visual is left out of the array instead of being stored as a null
            // entry.
            if (destroyVfx != null)
                destroyList.Add(new EffectList.EffectData { m_prefab = destroyVfx, m_enabled = true });

            // With neither destroy effect found, the array ends up empty and destruction plays
            // nothing.
            if (destroySfx != null)
                destroyList.Add(new EffectList.EffectData { m_prefab = destroySfx, m_enabled = true });

            // ToArray turns the collected entries into the array form that EffectList stores.
            destroyedEffects.m_effectPrefabs = destroyList.ToArray();
            // The destroyed effect is set on WearNTear, not on Piece, because WearNTear is the
            // component whose field is assigned here.
            wnt.m_destroyedEffect = destroyedEffects;

            // Add banner-specific interactions
            if (reg.PrefabName.ToLowerInvariant().Contains("banner"))
            {
                // The name test is case-insensitive and can match anywhere in the name.
                // "Syrino_Gate_Banner" and "Sakura_Wall_Banner" get the interaction, while
                // "Biome_Gate_1" and "Biome_Gate_Lamp" do not. An existing BannerInteraction on
                // the prefab is kept, so there is never a second copy.
                if (!prefab.GetComponent<BannerInteraction>())
                    prefab.AddComponent<BannerInteraction>();
            }

            // Comfort is read from PieceConfigRegistry, which receives the whole entry rather than
            // only its name.
            int cfgComfort = PieceConfigRegistry.GetComfort(reg);

            // The piece's comfort changes only when the configured value or the entry's own value
            // is above zero, and the value written is always the configured one. When both are
            // zero, whatever comfort the prefab already had is left in place.
            if (cfgComfort > 0 || reg.Comfort > 0)
                piece.m_comfort = cfgComfort;

            // Called for every prefab, not only those with "banner" in the name. It runs after the
            // Piece and WearNTear settings are applied, and is passed the same prefab object.
            BannerLightRegistry.Register(prefab);

            // The icon is a Sprite stored in the bundle under the same name as the prefab. The
            // generic LoadAsset call only returns an asset of that type.
            Sprite icon = bundle.LoadAsset<Sprite>(reg.PrefabName);
            // When no sprite is found, the icon already set on the prefab's Piece is kept, not
            // cleared.
            if (icon != null) piece.m_icon = icon;

            // The crafting station name comes from PieceConfigRegistry. A blank result means the
            // piece needs no station, as handled a few lines below.
            string configCraftingStation = PieceConfigRegistry.GetCraftingStation(reg);
            // These requirements, not the arrays written in AllRegistrations, are what go into the
            // PieceConfig. Whether the two match depends on PieceConfigRegistry.
            RequirementConfig[] configRequirements = PieceConfigRegistry.GetRequirements(reg);
            // The visibility flag becomes the PieceConfig's Enabled value. It decides whether the
            // piece is offered in the build menu.
            bool configVisible = PieceConfigRegistry.GetVisible(reg);

            // An empty configured list clears the cost stored on the prefab, so the piece is free
            // instead of keeping whatever Unity baked in. A non-empty list leaves the prefab
            // untouched and is passed through the PieceConfig.
            if (configRequirements.Length == 0)
                piece.m_resources = new Piece.Requirement[0];

            // Same idea for the station: a null, empty or whitespace-only setting removes any
            // station reference stored on the prefab, so the piece can be built anywhere.
            if (string.IsNullOrWhiteSpace(configCraftingStation))
                piece.m_craftingStation = null;

            // ---------- REGISTER ----------
            var pieceConfig = new PieceConfig
            {
                PieceTable = "Hammer",
                Category = WelbeLix.PlayerPreferredCategory.Value,
                CraftingStation = configCraftingStation,
                Requirements = configRequirements,

                Enabled = configVisible
            };

            // The PieceConfig built above puts the piece in the Hammer table, in the category
            // chosen by the player's PlayerPreferredCategory setting. Before adding, this line
            // checks whether PieceManager already holds a piece of this name.
            var existingPiece = PieceManager.Instance.GetPiece(reg.PrefabName);
            // When PieceManager already has the piece, nothing new is added and the existing piece
            // keeps its old config. The component and field changes above still apply to the
            // prefab object itself.
            if (existingPiece == null)
            {
                // Wraps the adjusted prefab in a CustomPiece. The true argument is Jotunn's
                // fixReference flag, which asks Jotunn to resolve placeholder references inside
                // the prefab when it is registered.
                PieceManager.Instance.AddPiece(new CustomPiece(prefab, true, pieceConfig));
            }

            // Success is returned whether the piece was just added or was already in PieceManager,
            // so the caller counts both as registered.
            return true;
        }
    }
}
