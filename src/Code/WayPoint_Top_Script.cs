/*
 * Builds one stage's path board on start-up. Map_Coordinate fills a fixed table of staggered grid
 * points. Tile_Create makes one prefab instance per path tile, own side first and enemy side
 * after. Move_Tile_Create then moves each tile onto the grid point, or hand-set spot, that the
 * chosen stage lists for it. Modify_Waypoint later rewires the Path_Backward and Path_Advance
 * links on the tiles' WayPoint_Serve_Script to close rings or cut strands, and
 * Start_WayPoint_Method hands control to the player and enemy movers. The per-side tile counts
 * live in static fields, so every instance shares them.
 */
using UnityEngine;

public class WayPoint_Top_Script : MonoBehaviour
{
    [HideInInspector]
    public GameObject[] Move_Tile_Num = null;
    /// <summary>
    /// Picks the branch taken in Tile_Create, Move_Tile_Create and Modify_Waypoint, so all three
    /// must have a matching case for each stage used.
    /// </summary>
    public _Stage Enum_Stage = _Stage.Test;
    /// <summary>
    /// Cloned once per path tile. Modify_Waypoint calls GetComponent&lt;WayPoint_Serve_Script&gt;
    /// on the clones, so the prefab needs that component for any stage whose branch there is not
    /// empty.
    /// </summary>
    public GameObject Tile_Prefab = null;
    /// <summary>
    /// Must carry Entire_Player_Move, because Start_WayPoint_Method calls it without a null check.
    /// </summary>
    public GameObject Player_Obj = null;
    /// <summary>
    /// May be left null; Start_WayPoint_Method skips the enemy hand-off in that case.
    /// </summary>
    public GameObject Enemy_Obj = null;

    [HideInInspector]
    public Vector3[] Map_Tile_Num = new Vector3[9 * 9 * 2];

    /// <summary>
    /// Static, so every instance of this script shares one value and the last Tile_Create to run
    /// sets it. Tile_Create resets both counts to zero before each stage sets them.
    /// </summary>
    public static int Our_Tile_Num;
    public static int Ene_Tile_Num;

    /// <summary>
    /// The order matters: Move_Tile_Create reads Map_Tile_Num, filled by Map_Coordinate, and
    /// Move_Tile_Num, allocated by Tile_Create. Swapping the calls would place tiles at zero
    /// vectors or index a null array.
    /// </summary>
    void Start()
    {
        Map_Coordinate();
        Tile_Create();
        Move_Tile_Create();
    }

    /// <summary>
    /// Fills Map_Tile_Num row by row, top to bottom, with points 1.0 apart horizontally and 0.5
    /// apart vertically. Alternate rows are shifted half a unit, so each point touches two points
    /// in the row above and two in the row below.
    /// </summary>
    void Map_Coordinate()
    {
        float x = -5.5f;
        float y = 3.0f;

        int Num = 0;

        // Sign that flips after every row. It picks which start offset the next row gets and
        // whether Tile_X grows or shrinks by one.
        int a = -1;

        // Row 0 holds 12 points and the widths then alternate 13, 12, 13.
        int Tile_X = 12;

        // Thirteen rows from y = 3.0 down to y = -3.0. Seven rows of 12 plus six of 13 give 162,
        // the array length, so changing the row count or widths would overrun the array or leave
        // points at the origin.
        for (int i = 0; i < 13; ++i)
        {
            for (int j = 0; j < Tile_X; ++j)
            {
                // Index layout: row 0 covers 0-11, row 1 12-24, row 2 25-36, row 3 37-49, and so
                // on to row 12 at 150-161. For example, index 43 is row 3, offset 6, so x = -6.0 +
                // 6 = 0.0 and y = 3.0 - 1.5 = 1.5.
                Map_Tile_Num[Num] = new Vector3(x, y, 0);
                x += 1.0f;
                ++Num;
            }
            // Uses a before it flips. After row 0, a = -1 gives -5.75 - 0.25 = -6.0 for the
            // 13-wide row. After row 1, a = 1 gives -5.5 for the next 12-wide row. Odd rows
            // therefore start half a unit left of even rows.
            x = -5.75f + (0.25f * a);
            a *= -1;
            // With a freshly flipped, the width goes 12 → 13 → 12, staying in step with the start
            // offset above.
            Tile_X += a;
            y -= 0.5f;
        }
    }

    /// <summary>
    /// Sets the per-side counts for the stage, allocates Move_Tile_Num to their sum and fills it
    /// with prefab clones parented to this object. For each stage, the sum must equal the number of
    /// indices its list in Move_Tile_Create covers plus any tiles placed by hand there. For
    /// example, Stage_25 has 12 + 16 = 28, which is 20 listed plus 8 hand-placed.
    /// </summary>
    void Tile_Create()
    {
        // Cleared first so that a stage with no branch below gets an empty array rather than the
        // previous stage's counts.
        Our_Tile_Num = 0;
        Ene_Tile_Num = 0;

        // Test has only own-side tiles, so Ene_Tile_Num stays at the zero set above.
        if (Enum_Stage == _Stage.Test) Our_Tile_Num = 12;
        else if (Enum_Stage == _Stage.Stage_1)
        {
            Our_Tile_Num = 12;
            Ene_Tile_Num = 9;
        }
        else if (Enum_Stage == _Stage.Stage_2)
        {
            Our_Tile_Num = 8;
            Ene_Tile_Num = 8;
        }
        else if (Enum_Stage == _Stage.Stage_3)
        {
            Our_Tile_Num = 9;
            Ene_Tile_Num = 9;
        }
        else if (Enum_Stage == _Stage.Stage_4)
        {
            Our_Tile_Num = 9;
            Ene_Tile_Num = 12;
        }
        else if (Enum_Stage == _Stage.Stage_5)
        {
            Our_Tile_Num = 11;
            Ene_Tile_Num = 5;
        }
        else if (Enum_Stage == _Stage.Stage_6)
        {
            Our_Tile_Num = 22;
            Ene_Tile_Num = 0;
        }
        else if (Enum_Stage == _Stage.Stage_7)
        {
            Our_Tile_Num = 8;
            Ene_Tile_Num = 12;
        }
        else if (Enum_Stage == _Stage.Stage_8)
        {
            Our_Tile_Num = 7;
            Ene_Tile_Num = 14;
        }
        else if (Enum_Stage == _Stage.Stage_9)
        {
            Our_Tile_Num = 0;
            Ene_Tile_Num = 36;
        }
        else if (Enum_Stage == _Stage.Stage_10)
        {
            Our_Tile_Num = 12;
            Ene_Tile_Num = 10;
        }
        else if (Enum_Stage == _Stage.Stage_11)
        {
            Our_Tile_Num = 10;
            Ene_Tile_Num = 11;
        }
        else if (Enum_Stage == _Stage.Stage_12)
        {
            Our_Tile_Num = 9;
            Ene_Tile_Num = 9;
        }
        else if (Enum_Stage == _Stage.Stage_13)
        {
            Our_Tile_Num = 10;
            Ene_Tile_Num = 6;
        }
        else if (Enum_Stage == _Stage.Stage_14)
        {
            Our_Tile_Num = 9;
            Ene_Tile_Num = 9;
        }
        else if (Enum_Stage == _Stage.Stage_15)
        {
            Our_Tile_Num = 9;
            Ene_Tile_Num = 11;
        }
        else if (Enum_Stage == _Stage.Stage_16)
        {
            Our_Tile_Num = 12;
            Ene_Tile_Num = 12;
        }
        else if (Enum_Stage == _Stage.Stage_17)
        {
            Our_Tile_Num = 19;
            Ene_Tile_Num = 13;
        }
        else if (Enum_Stage == _Stage.Stage_18)
        {
            Our_Tile_Num = 14;
            Ene_Tile_Num = 19;
        }
        else if (Enum_Stage == _Stage.Stage_19)
        {
            Our_Tile_Num = 8;
            Ene_Tile_Num = 8;
        }
        else if (Enum_Stage == _Stage.Stage_20)
        {
            Our_Tile_Num = 8;
            Ene_Tile_Num = 8;
        }
        else if (Enum_Stage == _Stage.Stage_21)
        {
            Our_Tile_Num = 8;
            Ene_Tile_Num = 8;
        }
        else if (Enum_Stage == _Stage.Stage_22)
        {
            Our_Tile_Num = 11;
            Ene_Tile_Num = 13;
        }
        else if (Enum_Stage == _Stage.Stage_23)
        {
            Our_Tile_Num = 12;
            Ene_Tile_Num = 12;
        }
        else if (Enum_Stage == _Stage.Stage_24)
        {
            Our_Tile_Num = 11;
            Ene_Tile_Num = 11;
        }
        else if (Enum_Stage == _Stage.Stage_25)
        {
            Our_Tile_Num = 12;
            Ene_Tile_Num = 16;
        }
        else if (Enum_Stage == _Stage.Stage_26)
        {
            Our_Tile_Num = 15;
            Ene_Tile_Num = 21;
        }
        else if (Enum_Stage == _Stage.Stage_27)
        {
            Our_Tile_Num = 16;
            Ene_Tile_Num = 42;
        }
        else if (Enum_Stage == _Stage.Stage_28)
        {
            Our_Tile_Num = 12;
            Ene_Tile_Num = 10;
        }
        else if (Enum_Stage == _Stage.Stage_29)
        {
            Our_Tile_Num = 12;
            Ene_Tile_Num = 10;
        }
        else if (Enum_Stage == _Stage.Stage_30)
        {
            Our_Tile_Num = 22;
            Ene_Tile_Num = 0;
        }
        else if (Enum_Stage == _Stage.Stage_31)
        {
            Our_Tile_Num = 8;
            Ene_Tile_Num = 12;
        }
        else if (Enum_Stage == _Stage.Stage_32)
        {
            Our_Tile_Num = 9;
            Ene_Tile_Num = 13;
        }
        else if (Enum_Stage == _Stage.Stage_33)
        {
            Our_Tile_Num = 9;
            Ene_Tile_Num = 9;
        }
        else if (Enum_Stage == _Stage.Stage_34)
        {
            Our_Tile_Num = 13;
            Ene_Tile_Num = 11;
        }
        else if (Enum_Stage == _Stage.Stage_35)
        {
            Our_Tile_Num = 13;
            Ene_Tile_Num = 12;
        }
        else if (Enum_Stage == _Stage.Stage_36)
        {
            Our_Tile_Num = 11;
            Ene_Tile_Num = 6;
        }
        //여기부터 특수스테이지
        else if (Enum_Stage == _Stage.Stage_37)
        {
            // Stages 37 to 39 give every tile to the own side, matching the full-length rings
            // Modify_Waypoint builds for them.
            Our_Tile_Num = 26;
            Ene_Tile_Num = 0;
        }
        else if (Enum_Stage == _Stage.Stage_38)
        {
            Our_Tile_Num = 30;
            Ene_Tile_Num = 0;
        }
        else if (Enum_Stage == _Stage.Stage_39)
        {
            Our_Tile_Num = 34;
            Ene_Tile_Num = 0;
        }

        // Holds both sides back to back; zero length when the stage matched no branch.
        Move_Tile_Num = new GameObject[Our_Tile_Num + Ene_Tile_Num];

        for (int i = 0; i < Our_Tile_Num; ++i)
        {
            GameObject Path = Instantiate(Tile_Prefab);
            // The index in the name equals the array index, so a tile in the scene can be traced
            // back to its slot.
            Path.name = "Our_ObjPath_" + i;
            // Parenting under this object keeps the tiles grouped with the board and moves them
            // with it.
            Path.transform.SetParent(transform);

            Move_Tile_Num[i] = Path;
        }

        // With zero enemy tiles, the loop bound below already equals its start, so this check does
        // not change the result.
        if (Ene_Tile_Num != 0)
        {
            // Continues from Our_Tile_Num, so enemy tiles follow the own tiles in the same array.
            for (int i = Our_Tile_Num; i < Our_Tile_Num + Ene_Tile_Num; ++i)
            {
                GameObject Path = Instantiate(Tile_Prefab);
                // Enemy names reuse the array index instead of restarting at zero; in Stage_1 they
                // run from Ene_ObjPath_12 to Ene_ObjPath_20.
                Path.name = "Ene_ObjPath_" + i;
                Path.transform.SetParent(transform);

                Move_Tile_Num[i] = Path;
            }
        }
    }

    /// <summary>
    /// Picks the stage's list of grid indices, in path order, and moves Move_Tile_Num[i] to
    /// Map_Tile_Num[list[i]]. Stages 25 to 27 have more tiles than list entries, so their extra
    /// tiles are positioned by hand first, and the final loop leaves those slots alone.
    /// </summary>
    void Move_Tile_Create()
    {
        int[] Tile_Enum = null;

        if (Enum_Stage == _Stage.Test)
        {
            // Twelve cells forming a closed loop. 43 is (0.0, 1.5), 55 is (-0.5, 1.0) and 67 is
            // (-1.0, 0.5), stepping down-left one cell at a time. The last entry, 56 at (0.5,
            // 1.0), touches the first, which Modify_Waypoint relies on when it links tile 11 back
            // to tile 0.
            Tile_Enum = new int[] { 43, 55, 67, 79, 92, 105, 118, 106, 94, 82, 69, 56 };
        }
        else if (Enum_Stage == _Stage.Stage_1)
        {
            // The first 12 entries go to the own tiles 0-11 and the next 9 to the enemy tiles
            // 12-20, matching the 12 + 9 set in Tile_Create.
            Tile_Enum = new int[] { 116, 129, 142, 130, 143, 131, 144, 132, 120, 133, 121, 109,
                                               18, 30, 31, 42, 43, 44, 55, 56, 68 };
        }
        else if (Enum_Stage == _Stage.Stage_2)
        {
            Tile_Enum = new int[] { 91, 103, 116, 129, 117, 130, 143, 131,
                                   20, 32, 44, 45, 46, 57, 58, 70 };
        }
        else if (Enum_Stage == _Stage.Stage_3)
        {
            Tile_Enum = new int[] { 42, 29, 41, 28, 40, 52, 65, 78, 66, 82,
                                    94, 95, 106, 107, 108, 119, 120, 132 };
        }
        else if (Enum_Stage == _Stage.Stage_4)
        {
            Tile_Enum = new int[] { 78, 90, 103, 116, 104, 117, 105, 118, 131,
                                 20, 32, 33, 44, 45, 46, 57, 58, 59, 70, 71, 83 };
        }
        else if (Enum_Stage == _Stage.Stage_5)
        {
            // A list split into two runs: 11 own cells, then 5 enemy cells. Modify_Waypoint adds
            // no links for this stage.
            Tile_Enum = new int[] { 28, 41, 53, 66, 78, 90, 103, 116, 129, 142, 154,
                                      20, 33, 46, 59, 71 };
        }
        else if (Enum_Stage == _Stage.Stage_6)
        {
            Tile_Enum = new int[] {
                43, 30, 42, 54, 67, 79, 91, 104, 117, 130, 118, 131, 119, 107, 95, 83, 70,
                58, 45, 32, 19, 31
            };
        }
        else if (Enum_Stage == _Stage.Stage_7)
        {
            Tile_Enum = new int[] {
                115, 128, 116, 129, 117, 130, 143, 131,
                30, 18, 31, 19, 32, 45, 33, 46, 59, 71, 84, 96
            };
        }
        else if (Enum_Stage == _Stage.Stage_8)
        {
            Tile_Enum = new int[] {
                129, 142, 130, 143, 131, 144, 132, 64, 51, 39, 27, 40, 28, 41,
                45, 33, 46, 34, 47, 60, 72}
                ;
        }
        else if (Enum_Stage == _Stage.Stage_9)
        {
            // The first 20 entries form an outer ring of enemy tiles 0-19 and the last 16 an inner
            // block 20-35. Modify_Waypoint closes each into its own ring.
            Tile_Enum = new int[] {
                18, 30, 42, 54, 66,78, 91, 104, 117, 130, 143,
                131, 119, 107, 95, 83, 70, 57, 44, 31,
                43, 55, 56, 67, 68, 69, 79, 80, 81, 82, 92, 93, 94, 105, 106, 118
                };
        }
        else if (Enum_Stage == _Stage.Stage_10)
        {
            Tile_Enum = new int[] {
                30, 17, 29, 41, 28, 40, 52, 65, 77, 90, 102,
                115, 131, 144, 132, 120, 133, 146, 134, 122,
                109, 96 };
        }
        else if (Enum_Stage == _Stage.Stage_11)
        {
            Tile_Enum = new int[] {
                52, 65, 77, 89, 101,114, 127, 140, 153, 141,
                32, 20, 33, 46, 59, 71, 84,96, 109, 121, 133
                };
        }
        else if (Enum_Stage == _Stage.Stage_12)
        {
            Tile_Enum = new int[] {
                117, 129, 142, 155, 143, 156, 144, 132, 119,
                18, 30, 31, 42, 43, 44, 55, 56, 68
                };
        }
        else if (Enum_Stage == _Stage.Stage_13)
        {
            Tile_Enum = new int[] {
                92, 104, 117, 130, 143, 131, 144, 132, 145, 133,
                40, 28, 16, 29, 17, 30 };
        }
        else if (Enum_Stage == _Stage.Stage_14)
        {
            Tile_Enum = new int[] {
                119, 106, 94, 82, 70, 83, 71, 59, 46,
                67, 54, 66, 78, 90, 103, 115, 128, 141
                };
        }
        else if (Enum_Stage == _Stage.Stage_15)
        {
            Tile_Enum = new int[] {
                94, 82, 95, 108, 120, 133, 146, 134, 122,
                28, 40, 41, 52, 53, 54, 65, 66, 67, 78, 79
                };
        }
        else if (Enum_Stage == _Stage.Stage_16)
        {
            Tile_Enum = new int[] {
                64, 77, 90, 103, 116, 129, 117, 130, 143, 131, 119,
                132, 42, 55, 43, 31, 44, 57, 45, 58, 71, 84, 97, 110
                };
        }
        else if (Enum_Stage == _Stage.Stage_17)
        {
            Tile_Enum = new int[] {
                40, 52, 65, 77, 90, 102, 115, 128, 141, 129, 142, 130,
                143, 131, 119, 107, 94, 82, 69, 67, 54, 42,
                30, 43, 31, 19, 32, 45, 58, 71, 84, 96
                };
        }
        else if (Enum_Stage == _Stage.Stage_18)
        {
            Tile_Enum = new int[] {
                92, 104, 117, 130, 118, 131, 144, 132, 145, 133, 121, 108, 96, 84,
                128, 115, 102, 90, 77, 65, 52, 40, 28, 41, 29, 42,
                55, 43, 56, 44, 57, 70, 82
                };
        }
        else if (Enum_Stage == _Stage.Stage_19)
        {
            Tile_Enum = new int[] {
                82, 95, 108, 120, 132, 119, 106, 94, 42, 29, 41, 53,
                65, 78, 90, 103
                };
        }
        else if (Enum_Stage == _Stage.Stage_20)
        {
            Tile_Enum = new int[] {
                32, 44, 56, 69, 82, 70, 58, 45, 66, 78,
                91, 104, 116, 129, 142, 130
                };
        }
        else if (Enum_Stage == _Stage.Stage_21)
        {
            Tile_Enum = new int[] {
                42, 54, 66, 79, 92, 80, 68, 55, 46, 59, 72, 84, 96, 109, 121, 133
                };
        }
        else if (Enum_Stage == _Stage.Stage_22)
        {
            Tile_Enum = new int[] {
                145, 132, 120, 108, 96, 84, 71, 58, 46, 33, 20,
                40, 52, 65, 78, 90, 103, 116, 104, 92, 80, 67, 55, 43
                };
        }
        else if (Enum_Stage == _Stage.Stage_23)
        {
            Tile_Enum = new int[] {
                130, 143, 131, 119, 107, 120, 133, 121, 109, 97, 84, 71,
                128, 115, 103, 90, 77, 65, 53, 66, 54, 42, 30, 43
                };
        }
        else if (Enum_Stage == _Stage.Stage_24)
        {
            Tile_Enum = new int[] {
                15, 27, 40, 53, 41, 29, 42, 55, 67, 79, 92, 132, 145,
                133, 121, 108, 95, 83, 71, 58, 45, 33
                };
        }
        else if (Enum_Stage == _Stage.Stage_25)
        {
            Tile_Enum = new int[] {
                119, 106, 94, 82, 70, 58, 71, 84, 97, 110, 122, 135,
                52, 64, 77, 90, 103, 91, 78, 65
                };

            // Offset added to hand-placed grid points so they sit 0.1 along z from the listed
            // tiles, which the final loop puts at z = 0.
            Vector3 Vec1 = new Vector3(0, 0, 0.1f);

            // Tiles 20-27 lie past the 20 list entries, so the loop at the end never moves them,
            // and this is their only placement. Some targets, such as y = 4.0 here and y = -4.0
            // for tile 27, fall outside the grid's 3.0 to -3.0 range, so they are given as literal
            // vectors.
            if (Move_Tile_Num[20] != null)
            {
                Move_Tile_Num[20].transform.position = new Vector3(-0.5f, 4.0f, 0.1f);
            }
            if (Move_Tile_Num[21] != null)
            {
                Move_Tile_Num[21].transform.position = new Vector3(0.0f, 3.5f, 0.1f);
            }
            if (Move_Tile_Num[22] != null)
            {
                Move_Tile_Num[22].transform.position = Map_Tile_Num[6] + Vec1;
            }
            if (Move_Tile_Num[23] != null)
            {
                Move_Tile_Num[23].transform.position = Map_Tile_Num[30] + Vec1;
            }
            if (Move_Tile_Num[24] != null)
            {
                Move_Tile_Num[24].transform.position = Map_Tile_Num[108] + Vec1;
            }
            if (Move_Tile_Num[25] != null)
            {
                Move_Tile_Num[25].transform.position = Map_Tile_Num[60] + Vec1;
            }
            if (Move_Tile_Num[26] != null)
            {
                Move_Tile_Num[26].transform.position = Map_Tile_Num[86] + Vec1;
            }
            if (Move_Tile_Num[27] != null)
            {
                Move_Tile_Num[27].transform.position = new Vector3(1.5f, -4.0f, 0.1f);
            }
        }
        else if (Enum_Stage == _Stage.Stage_26)
        {
            // 23 entries against 15 + 21 = 36 tiles, so tiles 23-35 are placed by hand below.
            Tile_Enum = new int[] {
               130, 143, 131, 119, 132, 120, 108, 121, 109, 97, 84,
                72, 59, 46, 58, 78, 91, 79, 67, 55, 42, 54, 66
                };

            Vector3 Vec1 = new Vector3(0, 0, 0.1f);

            // Start of the hand-placed enemy strand 23-35. Modify_Waypoint clears its ends at tile
            // 23 backward and tile 35 forward.
            if (Move_Tile_Num[23] != null)
            {
                Move_Tile_Num[23].transform.position = Map_Tile_Num[6] + Vec1;
            }
            if (Move_Tile_Num[24] != null)
            {
                Move_Tile_Num[24].transform.position = Map_Tile_Num[32] + Vec1;
            }
            if (Move_Tile_Num[25] != null)
            {
                Move_Tile_Num[25].transform.position = Map_Tile_Num[20] + Vec1;
            }
            if (Move_Tile_Num[26] != null)
            {
                Move_Tile_Num[26].transform.position = Map_Tile_Num[72] + Vec1;
            }
            if (Move_Tile_Num[27] != null)
            {
                Move_Tile_Num[27].transform.position = Map_Tile_Num[84] + Vec1;
            }
            if (Move_Tile_Num[28] != null)
            {
                Move_Tile_Num[28].transform.position = Map_Tile_Num[97] + Vec1;
            }
            if (Move_Tile_Num[29] != null)
            {
                Move_Tile_Num[29].transform.position = Map_Tile_Num[121] + Vec1;
            }
            if (Move_Tile_Num[30] != null)
            {
                Move_Tile_Num[30].transform.position = Map_Tile_Num[108] + Vec1;
            }
            if (Move_Tile_Num[31] != null)
            {
                Move_Tile_Num[31].transform.position = Map_Tile_Num[132] + Vec1;
            }
            if (Move_Tile_Num[32] != null)
            {
                Move_Tile_Num[32].transform.position = Map_Tile_Num[119] + Vec1;
            }
            if (Move_Tile_Num[33] != null)
            {
                Move_Tile_Num[33].transform.position = new Vector3(-1.0f, -3.5f, 0.1f);
            }
            if (Move_Tile_Num[34] != null)
            {
                Move_Tile_Num[34].transform.position = Map_Tile_Num[154] + Vec1;
            }
            if (Move_Tile_Num[35] != null)
            {
                Move_Tile_Num[35].transform.position = new Vector3(-2.5f, -4.0f, 0.1f);
            }
        }
        else if (Enum_Stage == _Stage.Stage_27)
        {
            // 24 entries against 16 + 42 = 58 tiles; tiles 24-57 are placed by hand below.
            Tile_Enum = new int[] {
                104, 91, 103, 115, 128, 141, 154, 142, 130, 118, 131,
                144, 157, 145, 133, 120, 43, 55, 68, 81, 94,
                82, 69, 56
                };

            Vector3 Vec1 = new Vector3(0, 0, 0.1f);

            // Tiles 24-42 form one hand-placed strand, from (-1.5, 3.0) round to (-3.5, 3.0).
            if (Move_Tile_Num[24] != null)
            {
                Move_Tile_Num[24].transform.position = new Vector3(-1.5f, 3.0f, 0.1f);
            }
            if (Move_Tile_Num[25] != null)
            {
                Move_Tile_Num[25].transform.position = Map_Tile_Num[17];
            }
            if (Move_Tile_Num[26] != null)
            {
                Move_Tile_Num[26].transform.position = new Vector3(0.0f, 3.5f, 0.1f);
            }
            if (Move_Tile_Num[27] != null)
            {
                Move_Tile_Num[27].transform.position = Map_Tile_Num[6];
            }
            if (Move_Tile_Num[28] != null)
            {
                Move_Tile_Num[28].transform.position = new Vector3(1.0f, 3.5f, 0.1f);
            }
            if (Move_Tile_Num[29] != null)
            {
                Move_Tile_Num[29].transform.position = Map_Tile_Num[46] + Vec1;
            }
            if (Move_Tile_Num[30] != null)
            {
                Move_Tile_Num[30].transform.position = Map_Tile_Num[58] + Vec1;
            }
            if (Move_Tile_Num[31] != null)
            {
                Move_Tile_Num[31].transform.position = Map_Tile_Num[84] + Vec1;
            }
            if (Move_Tile_Num[32] != null)
            {
                Move_Tile_Num[32].transform.position = Map_Tile_Num[96] + Vec1;
            }
            if (Move_Tile_Num[33] != null)
            {
                Move_Tile_Num[33].transform.position = Map_Tile_Num[109] + Vec1;
            }
            if (Move_Tile_Num[34] != null)
            {
                Move_Tile_Num[34].transform.position = Map_Tile_Num[157] + Vec1;
            }
            if (Move_Tile_Num[35] != null)
            {
                Move_Tile_Num[35].transform.position = Map_Tile_Num[118] + Vec1;
            }
            if (Move_Tile_Num[36] != null)
            {
                Move_Tile_Num[36].transform.position = Map_Tile_Num[154] + Vec1;
            }
            if (Move_Tile_Num[37] != null)
            {
                Move_Tile_Num[37].transform.position = Map_Tile_Num[115] + Vec1;
            }
            if (Move_Tile_Num[38] != null)
            {
                Move_Tile_Num[38].transform.position = Map_Tile_Num[79] + Vec1;
            }
            if (Move_Tile_Num[39] != null)
            {
                Move_Tile_Num[39].transform.position = Map_Tile_Num[53] + Vec1;
            }
            if (Move_Tile_Num[40] != null)
            {
                Move_Tile_Num[40].transform.position = Map_Tile_Num[77] + Vec1;
            }
            if (Move_Tile_Num[41] != null)
            {
                Move_Tile_Num[41].transform.position = Map_Tile_Num[38] + Vec1;
            }
            if (Move_Tile_Num[42] != null)
            {
                Move_Tile_Num[42].transform.position = new Vector3(-3.5f, 3.0f, 0.1f);
            }
            if (Move_Tile_Num[43] != null)
            {
                Move_Tile_Num[43].transform.position = new Vector3(-1.5f, 3.0f, 0.1f);
            }
            // Tiles 43-57 revisit the grid points of tiles 24-34 and 39-42 in the same order and
            // skip the four points of tiles 35-38. Both strands end at (-3.5, 3.0), where
            // Modify_Waypoint clears their forward links.
            if (Move_Tile_Num[44] != null)
            {
                Move_Tile_Num[44].transform.position = Map_Tile_Num[17] + Vec1;
            }
            if (Move_Tile_Num[45] != null)
            {
                Move_Tile_Num[45].transform.position = new Vector3(0.0f, 3.5f, 0.1f);
            }
            if (Move_Tile_Num[46] != null)
            {
                Move_Tile_Num[46].transform.position = Map_Tile_Num[6] + Vec1;
            }
            if (Move_Tile_Num[47] != null)
            {
                Move_Tile_Num[47].transform.position = new Vector3(1.0f, 3.5f, 0.1f);
            }
            if (Move_Tile_Num[48] != null)
            {
                Move_Tile_Num[48].transform.position = Map_Tile_Num[46] + Vec1;
            }
            if (Move_Tile_Num[49] != null)
            {
                Move_Tile_Num[49].transform.position = Map_Tile_Num[58] + Vec1;
            }
            if (Move_Tile_Num[50] != null)
            {
                Move_Tile_Num[50].transform.position = Map_Tile_Num[84] + Vec1;
            }
            if (Move_Tile_Num[51] != null)
            {
                Move_Tile_Num[51].transform.position = Map_Tile_Num[96] + Vec1;
            }
            if (Move_Tile_Num[52] != null)
            {
                Move_Tile_Num[52].transform.position = Map_Tile_Num[109] + Vec1;
            }
            if (Move_Tile_Num[53] != null)
            {
                Move_Tile_Num[53].transform.position = Map_Tile_Num[157] + Vec1;
            }
            if (Move_Tile_Num[54] != null)
            {
                Move_Tile_Num[54].transform.position = Map_Tile_Num[53] + Vec1;
            }
            if (Move_Tile_Num[55] != null)
            {
                Move_Tile_Num[55].transform.position = Map_Tile_Num[77] + Vec1;
            }
            if (Move_Tile_Num[56] != null)
            {
                Move_Tile_Num[56].transform.position = Map_Tile_Num[38] + Vec1;
            }
            if (Move_Tile_Num[57] != null)
            {
                Move_Tile_Num[57].transform.position = new Vector3(-3.5f, 3.0f, 0.1f);
            }
        }
        else if (Enum_Stage == _Stage.Stage_28)
        {
            // From here on, each list's length equals the tile count in Tile_Create, so the loop
            // below places every tile.
            Tile_Enum = new int[] {
                40, 53, 65, 77, 90, 103, 91, 104, 117,
                129, 141, 154, 132, 120, 133, 121, 109,
                96, 84, 71, 59, 47
                };
        }
        else if (Enum_Stage == _Stage.Stage_29)
        {
            Tile_Enum = new int[] {
                41, 54, 42, 55, 68, 80, 93, 105, 117,
                129, 116, 128, 134, 121, 109, 96, 83,
                70, 58, 45, 32, 44
                };
        }
        else if (Enum_Stage == _Stage.Stage_30)
        {
            Tile_Enum = new int[] {
                91, 104, 117, 105, 118, 131, 144, 132, 120,
                108, 95, 83, 70, 57, 69, 56, 68, 55,
                67, 79
                };
        }
        else if (Enum_Stage == _Stage.Stage_31)
        {
            Tile_Enum = new int[] {
                121, 109, 96, 84, 71, 58, 70, 57, 54,
                41, 53, 65, 78, 90, 103, 116, 104, 117, 130, 118
                };
        }
        else if (Enum_Stage == _Stage.Stage_32)
        {
            Tile_Enum = new int[] {
                106, 118, 131, 144, 132, 145, 133, 121, 108,
                43, 30, 42, 29, 41, 53, 65, 78, 90, 103, 116, 104, 117
                };
        }
        else if (Enum_Stage == _Stage.Stage_33)
        {
            Tile_Enum = new int[] {
                118, 131, 119, 132, 120, 108, 95, 83, 70, 44,
                31, 43, 30, 42, 54, 67, 79, 92
                };
        }
        else if (Enum_Stage == _Stage.Stage_34)
        {
            Tile_Enum = new int[] {
                106, 93, 105, 117, 130, 143, 131, 144,
                132, 120, 108, 95, 82, 43, 30, 42, 29,
                16, 28, 40, 53, 66, 79, 67
                };
        }
        else if (Enum_Stage == _Stage.Stage_35)
        {
            Tile_Enum = new int[] {
                83, 71, 84, 72, 60, 47, 34, 46, 33, 20,
                32, 44, 57, 65, 77, 90, 102, 114, 127,
                140, 128, 141, 154, 142, 155
                };
        }
        else if (Enum_Stage == _Stage.Stage_36)
        {
            Tile_Enum = new int[] {
                28, 15, 27, 39, 52, 64, 77, 90, 102, 114,
                127, 109, 97, 85, 72, 60, 47
                };
        }
        //여기부터 특수스테이지
        else if (Enum_Stage == _Stage.Stage_37)
        {
            Tile_Enum = new int[] {
                20, 32, 19, 31, 43, 55, 42, 54, 66, 79,
                92, 104, 117, 130, 118, 131, 119, 107, 94,
                82, 70, 83, 71, 59, 46, 33
                };
        }
        else if (Enum_Stage == _Stage.Stage_38)
        {
            Tile_Enum = new int[] {
                17, 29, 41, 54, 66, 78, 91, 103, 116, 129, 117, 130, 118, 131,
                119, 132, 145, 133, 121, 109, 96, 83, 71, 58, 45, 32, 44, 56, 43, 30
                };
        }
        else if (Enum_Stage == _Stage.Stage_39)
        {
            Tile_Enum = new int[] {
                17, 29, 41, 53, 65, 78, 91, 79, 67, 80, 93, 105, 117, 130, 143, 131,
                144, 132, 145, 133, 121, 109, 96, 83, 71, 59, 46, 33,
                45, 32, 44, 56, 43, 30
                };
        }

        //오브젝트 재배치를 시킨다.
        for (int i = 0; i < Tile_Enum.Length; i++)
        {
            // Runs only over the list, so tiles past its length keep the hand-set positions above;
            // the two index ranges do not overlap. Moving 1 in grid index steps 1.0 right within a
            // row; moving 12 or 13 steps one row down, half a unit left or right.
            if (Move_Tile_Num[i] != null)
            {
                // Grid points carry z = 0, so listed tiles sit 0.1 in z from the hand-placed ones
                // that add Vec1.
                Move_Tile_Num[i].transform.position = Map_Tile_Num[Tile_Enum[i]];
            }
        }
    }

    /// <summary>
    /// Public entry called from elsewhere once the board exists. It starts the player's waypoint
    /// movement and, only when an enemy object is assigned, the enemy's as well.
    /// </summary>
    public void Start_WayPoint_Method()
    {
        Player_Obj.GetComponent<Entire_Player_Move>().Start_WayPont();
        if (Enemy_Obj != null)
            Enemy_Obj.GetComponent<Entire_Enemy_Move>().Init_WayPoint();
    }

    /// <summary>
    /// Overrides selected Path_Backward and Path_Advance links on the tiles' WayPoint_Serve_Script,
    /// either joining a side's last tile to its first so the path loops, or setting links to null
    /// so a path ends. Stages with empty branches keep whatever links the tiles already have. It
    /// must run after Start has filled Move_Tile_Num.
    /// </summary>
    public void Modify_Waypoint(GameObject WayPoint_Serve)
    {
        if (Enum_Stage == _Stage.Test)
        {
            // Joins tile 11 to tile 0 in both directions, turning the 12 Test tiles into a ring;
            // their cells, 56 and 43, are neighbours on the grid.
            Move_Tile_Num[0].GetComponent<WayPoint_Serve_Script>().Path_Backward = Move_Tile_Num[11];
            Move_Tile_Num[11].GetComponent<WayPoint_Serve_Script>().Path_Advance = Move_Tile_Num[0];
        }
        else if (Enum_Stage == _Stage.Stage_1)
        {
            // Closes the enemy block, tiles 12 to 20, into a ring. The own tiles 0-11 get no extra
            // link here.
            Move_Tile_Num[12].GetComponent<WayPoint_Serve_Script>().Path_Backward = Move_Tile_Num[20];
            Move_Tile_Num[20].GetComponent<WayPoint_Serve_Script>().Path_Advance = Move_Tile_Num[12];
        }
        else if (Enum_Stage == _Stage.Stage_2)
        {
            Move_Tile_Num[8].GetComponent<WayPoint_Serve_Script>().Path_Backward = Move_Tile_Num[15];
            Move_Tile_Num[15].GetComponent<WayPoint_Serve_Script>().Path_Advance = Move_Tile_Num[8];
        }
        else if (Enum_Stage == _Stage.Stage_3)
        {
            Move_Tile_Num[9].GetComponent<WayPoint_Serve_Script>().Path_Backward = Move_Tile_Num[17];
            Move_Tile_Num[17].GetComponent<WayPoint_Serve_Script>().Path_Advance = Move_Tile_Num[9];
        }
        else if (Enum_Stage == _Stage.Stage_4)
        {
            Move_Tile_Num[9].GetComponent<WayPoint_Serve_Script>().Path_Backward = Move_Tile_Num[20];
            Move_Tile_Num[20].GetComponent<WayPoint_Serve_Script>().Path_Advance = Move_Tile_Num[9];
        }
        else if (Enum_Stage == _Stage.Stage_5)
        {
        }
        else if (Enum_Stage == _Stage.Stage_6)
        {
            Move_Tile_Num[0].GetComponent<WayPoint_Serve_Script>().Path_Backward = Move_Tile_Num[21];
            Move_Tile_Num[21].GetComponent<WayPoint_Serve_Script>().Path_Advance = Move_Tile_Num[0];
        }
        else if (Enum_Stage == _Stage.Stage_7)
        {
        }
        else if (Enum_Stage == _Stage.Stage_8)
        {
            // Cuts the enemy tiles (7-20) into two strands, 7-13 and 14-20, by clearing the link
            // between 13 and 14 in both directions. Their cells, 41 and 45, lie 4.0 apart on the
            // same row.
            Move_Tile_Num[13].GetComponent<WayPoint_Serve_Script>().Path_Advance = null;
            Move_Tile_Num[14].GetComponent<WayPoint_Serve_Script>().Path_Backward = null;
        }
        else if (Enum_Stage == _Stage.Stage_9)
        {
            // Two separate enemy rings: tiles 0-19 (the outer list run) and tiles 20-35 (the inner
            // block).
            Move_Tile_Num[0].GetComponent<WayPoint_Serve_Script>().Path_Backward = Move_Tile_Num[19];
            Move_Tile_Num[19].GetComponent<WayPoint_Serve_Script>().Path_Advance = Move_Tile_Num[0];
            Move_Tile_Num[20].GetComponent<WayPoint_Serve_Script>().Path_Backward = Move_Tile_Num[35];
            Move_Tile_Num[35].GetComponent<WayPoint_Serve_Script>().Path_Advance = Move_Tile_Num[20];
        }
        else if (Enum_Stage == _Stage.Stage_10)
        {
        }
        else if (Enum_Stage == _Stage.Stage_11)
        {
        }
        else if (Enum_Stage == _Stage.Stage_12)
        {
            Move_Tile_Num[9].GetComponent<WayPoint_Serve_Script>().Path_Backward = Move_Tile_Num[17];
            Move_Tile_Num[17].GetComponent<WayPoint_Serve_Script>().Path_Advance = Move_Tile_Num[9];
        }
        else if (Enum_Stage == _Stage.Stage_13)
        {
        }
        else if (Enum_Stage == _Stage.Stage_14)
        {
        }
        else if (Enum_Stage == _Stage.Stage_15)
        {
            Move_Tile_Num[9].GetComponent<WayPoint_Serve_Script>().Path_Backward = Move_Tile_Num[19];
            Move_Tile_Num[19].GetComponent<WayPoint_Serve_Script>().Path_Advance = Move_Tile_Num[9];
        }
        else if (Enum_Stage == _Stage.Stage_16)
        {
        }
        else if (Enum_Stage == _Stage.Stage_17)
        {
        }
        else if (Enum_Stage == _Stage.Stage_18)
        {
        }
        else if (Enum_Stage == _Stage.Stage_19)
        {
            Move_Tile_Num[0].GetComponent<WayPoint_Serve_Script>().Path_Backward = Move_Tile_Num[7];
            Move_Tile_Num[7].GetComponent<WayPoint_Serve_Script>().Path_Advance = Move_Tile_Num[0];
        }
        else if (Enum_Stage == _Stage.Stage_20)
        {
            Move_Tile_Num[0].GetComponent<WayPoint_Serve_Script>().Path_Backward = Move_Tile_Num[7];
            Move_Tile_Num[7].GetComponent<WayPoint_Serve_Script>().Path_Advance = Move_Tile_Num[0];
        }
        else if (Enum_Stage == _Stage.Stage_21)
        {
            Move_Tile_Num[0].GetComponent<WayPoint_Serve_Script>().Path_Backward = Move_Tile_Num[7];
            Move_Tile_Num[7].GetComponent<WayPoint_Serve_Script>().Path_Advance = Move_Tile_Num[0];
        }
        else if (Enum_Stage == _Stage.Stage_22)
        {
        }
        else if (Enum_Stage == _Stage.Stage_23)
        {
        }
        else if (Enum_Stage == _Stage.Stage_24)
        {
        }
        else if (Enum_Stage == _Stage.Stage_25)
        {
            // Closes enemy tiles 12-19 into a ring. Tile 27, the hand-placed tile at (1.5, -4.0),
            // gets no forward link, so the strand 20-27 ends there.
            Move_Tile_Num[12].GetComponent<WayPoint_Serve_Script>().Path_Backward = Move_Tile_Num[19];
            Move_Tile_Num[19].GetComponent<WayPoint_Serve_Script>().Path_Advance = Move_Tile_Num[12];

            Move_Tile_Num[27].GetComponent<WayPoint_Serve_Script>().Path_Advance = null;
        }
        else if (Enum_Stage == _Stage.Stage_26)
        {
            // Enemy tiles 15-22, the listed part of the enemy side, become a ring.
            Move_Tile_Num[15].GetComponent<WayPoint_Serve_Script>().Path_Backward = Move_Tile_Num[22];
            Move_Tile_Num[22].GetComponent<WayPoint_Serve_Script>().Path_Advance = Move_Tile_Num[15];

            // Clearing the link behind tile 23 and the link ahead of tile 35 leaves the
            // hand-placed tiles 23-35 as an open strand with both ends free.
            Move_Tile_Num[23].GetComponent<WayPoint_Serve_Script>().Path_Backward = null;

            Move_Tile_Num[35].GetComponent<WayPoint_Serve_Script>().Path_Advance = null;
        }
        else if (Enum_Stage == _Stage.Stage_27)
        {
            // Enemy tiles 16-23 become a ring, separate from the two hand-placed strands.
            Move_Tile_Num[16].GetComponent<WayPoint_Serve_Script>().Path_Backward = Move_Tile_Num[23];
            Move_Tile_Num[23].GetComponent<WayPoint_Serve_Script>().Path_Advance = Move_Tile_Num[16];

            // Tiles 42 and 57 end the strands 24-42 and 43-57. Both sit at (-3.5, 3.0), so the two
            // strands stop at the same spot.
            Move_Tile_Num[42].GetComponent<WayPoint_Serve_Script>().Path_Advance = null;
            Move_Tile_Num[57].GetComponent<WayPoint_Serve_Script>().Path_Advance = null;
        }
        else if (Enum_Stage == _Stage.Stage_28)
        {
        }
        else if (Enum_Stage == _Stage.Stage_29)
        {
        }
        else if (Enum_Stage == _Stage.Stage_30)
        {
            Move_Tile_Num[0].GetComponent<WayPoint_Serve_Script>().Path_Backward = Move_Tile_Num[19];
            Move_Tile_Num[19].GetComponent<WayPoint_Serve_Script>().Path_Advance = Move_Tile_Num[0];
        }
        else if (Enum_Stage == _Stage.Stage_31)
        {
        }
        else if (Enum_Stage == _Stage.Stage_32)
        {
        }
        else if (Enum_Stage == _Stage.Stage_33)
        {
        }
        else if (Enum_Stage == _Stage.Stage_34)
        {
        }
        else if (Enum_Stage == _Stage.Stage_35)
        {
        }
        else if (Enum_Stage == _Stage.Stage_36)
        {
        }
        //여기부터 특수맵
        else if (Enum_Stage == _Stage.Stage_37)
        {
            // The special stages close the whole own path into one ring: 26 tiles (0 to 25) here,
            // 30 in Stage_38 and 34 in Stage_39.
            Move_Tile_Num[0].GetComponent<WayPoint_Serve_Script>().Path_Backward = Move_Tile_Num[25];
            Move_Tile_Num[25].GetComponent<WayPoint_Serve_Script>().Path_Advance = Move_Tile_Num[0];
        }
        else if (Enum_Stage == _Stage.Stage_38)
        {
            Move_Tile_Num[0].GetComponent<WayPoint_Serve_Script>().Path_Backward = Move_Tile_Num[29];
            Move_Tile_Num[29].GetComponent<WayPoint_Serve_Script>().Path_Advance = Move_Tile_Num[0];
        }
        else if (Enum_Stage == _Stage.Stage_39)
        {

            // Tile 33's cell, 30, lies next to tile 0's cell, 17, on the grid, so the ring closes
            // between neighbouring cells.
            Move_Tile_Num[0].GetComponent<WayPoint_Serve_Script>().Path_Backward = Move_Tile_Num[33];
            Move_Tile_Num[33].GetComponent<WayPoint_Serve_Script>().Path_Advance = Move_Tile_Num[0];
        }
    }

}
