/*
 * Builds a tab-separated text table of terrain stats and per-faction movement costs read from a
 * ROM, for FE7 only. parsed_terrain_stats first fills a clear, rain and snow cost column for each
 * MOVEMENT_COSTS entry, then reads six consecutive stat tables from TERRAIN_DATA_POINTER, and
 * finally prints three lines per name in TERRAIN_NAMES. Every lookup uses the same version key, so
 * each dictionary needs an entry for any version the switch lets through.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Nintenlord.ROMHacking.GBA;

namespace GBAFE_Tilesets {
	static class Terrain_Stats {
		/// <summary>
		/// Number of terrain types; every cost and stat table below is read as this many bytes, one
		/// byte per terrain index.
		/// </summary>
		static readonly Dictionary<FEVersion, int> TERRAIN_COUNT = new Dictionary<FEVersion, int> {
			{FEVersion.FE7, 0x41},
		};

		/// <summary>
		/// Start of six back-to-back stat tables, each TERRAIN_COUNT bytes long; table i is stored
		/// in column i of terrain_data.
		/// </summary>
		static readonly Dictionary<FEVersion, int> TERRAIN_DATA_POINTER = new Dictionary<FEVersion, int> {
			{FEVersion.FE7, 0xbe44f9},
		};

		/// <summary>
		/// Address of each faction's clear-weather cost table; its rain and snow tables sit at the
		/// fixed offsets RAIN_OFFSET and SNOW_OFFSET from it.
		/// </summary>
		static readonly Dictionary<FEVersion, Dictionary<string, int>> MOVEMENT_COSTS =
			new Dictionary<FEVersion, Dictionary<string, int>> {
 { FEVersion.FE7, new Dictionary<string, int> {
	 {"T2 Infantry", 0xbe3888},
	 {"T1 Infantry", 0xbe38c9},
	 {"Armors", 0xbe390A},
	 {"Axers", 0xbe394B},
	 {"Berserker", 0xbe398C},
	 {"Brigand", 0xbe39cD},
	 {"Pirate", 0xbe3a0E},
	 {"Thief", 0xbe3a4F},
	 {"Mages", 0xbe3a90},
	 {"NPC Infantry", 0xbe3ad1},
	 {"T1 Cavalry", 0xbe3b12},
	 {"T2 Cavalry", 0xbe3b53},
	 {"Nomad", 0xbe3b94},
	 {"Trooper", 0xbe3bd5},
	 {"Fliers", 0xbe3c16},
 } }
			};

		/// <summary>
		/// One name per terrain index: the FE7 list holds 65 names, matching TERRAIN_COUNT 0x41, so
		/// the output loop stays inside both arrays.
		/// </summary>
		static readonly Dictionary<FEVersion, string[]> TERRAIN_NAMES = new Dictionary<FEVersion, string[]> {
 { FEVersion.FE7, new [] {"Debug", "Plains", "Road", "Village", "Village (Closed)", "House", "Armory",
	 "Vendor", "Arena", "C. Room???", "Fortress", "Gate (Castle)", "Forest", "Thicket", "Sand", "Desert",
	 "River", "Hill", "Peak","Bridge", "Bridge (Broken)", "Sea", "Lake", "Floor", "Floor (Ward)", "Fence",
	 "Wall", "Wall (Weak)", "Rubble???", "Pillar", "Door", "Throne", "Chest (Opened)", "Chest", "Roof",
	 "Gate (Fort)", "Church???", "Ruins (Destroyed)", "Cliff", "Ballista", "Heavy Ballista", "Killer Ballista", 
	 "Flat", "Wreck Tile???", "-- (Castle)", "Stairs", "-- (Village)", "Glacier", "Arena???", "Valley", "Fence???", 
	 "Snag", "Bridge (Snag)", "Sky", "Deeps", "Ruins (Visit)", "Inn", "Barrel", "Bone", "Dark", "Water", "Gunnel", 
	 "Deck", "Brace", "Mast"} }
			};

		/// <summary>
		/// Added to a faction's address to reach its rain table, which fills column 1 and prints on
		/// the Def line; SNOW_OFFSET likewise fills column 2 and prints on the Res line.
		/// </summary>
		const int RAIN_OFFSET = 0x451;
		const int SNOW_OFFSET = 0x861;

		public static string parsed_terrain_stats(GBAROM rom, FEVersion version) {
			// Every table here has only an FE7 key, so any other version stops here instead of
			// failing at the first dictionary lookup.
			switch (version) {
				case FEVersion.FE7:
					break;
				default:
					throw new NotImplementedException();
			}

			int terrain_count = TERRAIN_COUNT[version];
			// Allocates a terrain_count × 3 grid per faction with columns clear, rain and snow;
			// cells a shorter read leaves unset stay 0, because each copy loop runs to the
			// returned length.
			var terrain_mcs = MOVEMENT_COSTS[version].ToDictionary(p => p.Key, p => new byte[terrain_count, 3]);
			foreach (var faction in MOVEMENT_COSTS[version]) {
				var data = rom.GetData(faction.Value, terrain_count);
				for (int i = 0; i < data.Length; i++) {
					terrain_mcs[faction.Key][i, 0] = data[i];
				}
				var rain_data = rom.GetData(faction.Value + RAIN_OFFSET, terrain_count);
				for (int i = 0; i < rain_data.Length; i++) {
					terrain_mcs[faction.Key][i, 1] = rain_data[i];
				}
				var snow_data = rom.GetData(faction.Value + SNOW_OFFSET, terrain_count);
				for (int i = 0; i < snow_data.Length; i++) {
					terrain_mcs[faction.Key][i, 2] = snow_data[i];
				}
			}

			{ //terrain data
				var terrain_data = new byte[terrain_count, 6];
				for (int i = 0; i < 6; i++) {
					// Table i starts i*terrain_count bytes in; for example, terrain 2's byte in
					// table 4 is at TERRAIN_DATA_POINTER + 4*0x41 + 2.
					var terrain = rom.GetData(TERRAIN_DATA_POINTER[version] + i * terrain_count, terrain_count);
					for (int j = 0; j < terrain_count; j++) {
						terrain_data[j, i] = terrain[j];
					}
				}

				{//output
					var output = "";
					var factions = "";
					// Header and rows enumerate the same dictionary, so each faction column lines
					// up under its heading.
					foreach (var faction in MOVEMENT_COSTS[version]) {
						factions += faction.Key + "\t";
					}
					output += string.Format("\t\tGnd\tAir\t\t{0}\r\n", factions);
					for (int i = 0; i < TERRAIN_NAMES[version].Length; i++) {
						for (int j = 0; j < 3; j++) {//ground, defense, resistance
							string terrain_mcs_sep = "";
							foreach (var faction in MOVEMENT_COSTS[version]) {
								terrain_mcs_sep += terrain_mcs[faction.Key][i, j] + "\t";
							}
							// Each terrain gives three lines: j=0 carries the name, Avo from
							// tables 0 and 3 and the clear costs; j=1 gives Def from tables 1 and
							// 4 with the rain costs; j=2 gives Res from tables 2 and 5 with the
							// snow costs.
							output += string.Format("{0}\t{1}:\t{2}\t{3}\t{4}:\t{5}\r\n",
								j == 0 ? TERRAIN_NAMES[version][i] : "",
								j == 0 ? "Avo" : j == 1 ? "Def" : "Res",
								terrain_data[i, j], terrain_data[i, j + 3],
								j == 0 ? "Clear" : j == 1 ? "Rain" : "Snow",
								terrain_mcs_sep);
						}
					}
					return output;
				}
			}
		}
	}
}
