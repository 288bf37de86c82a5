/*
 * Builds and checks 16-character reward coupon codes tied to a 16-character user code and a
 * diamond amount. Reward_CuoponCode_Create derives fifteen characters in logical order from the
 * user code, the diamond digits, three factors and fixed marker letters, then picks a random
 * sixteenth letter as a group key. It shuffles the positions by that key's permutation and writes
 * the result to the log. Reward_CuoponCode_Check reads the key from the last character, undoes the
 * same permutation, recomputes each derived character against the User_Code field, and finally
 * compares the decoded hundreds-tens-ones amount with (a + b) * c. Both methods share the same
 * scratch arrays and the Code_bool flag, so the permutation and marker tables in the two methods
 * must be changed together.
 */
using UnityEngine;

/// <summary>
/// The public fields are the inputs for both generation and checking, and a successful check also
/// overwrites Reward_Dia.
/// </summary>
public class Coupon_Create : MonoBehaviour {//시리얼코드 처리

    /// <summary>
    /// Must hold at least 16 characters, because both methods read characters 0–3, 4–7, 10 and
    /// 12–15 of it. A coupon only passes the check when this field holds the same value it was
    /// generated from.
    /// </summary>
    public string User_Code;
    /// <summary>
    /// Diamond amount encoded as up to three digits. The generator logs an error when it is outside
    /// 0–999 or when it differs from (Reward_a + Reward_b) * Reward_c.
    /// </summary>
    public int Reward_Dia;
    /// <summary>
    /// Each factor is encoded as one letter: value n becomes the character with code n + 97, so 0
    /// gives 'a' and 25 gives 'z'. Values above 25 are logged as over range.
    /// </summary>
    public int Reward_a;
    public int Reward_b;
    public int Reward_c;
    [Space(5f)]
    [Space(5f)]
    public string CuoponCode;
    /// <summary>
    /// Running pass/fail flag of the check. Each later stage runs only while it is still true.
    /// </summary>
    bool Code_bool;
    /// <summary>
    /// Unshuffled positions 0–15. The generator fills them before shuffling, and the checker fills
    /// them after unshuffling.
    /// </summary>
    string [] string_array = new string[16];
    /// <summary>
    /// Shuffled positions in output order. The generator writes it, and the checker loads the input
    /// coupon into it.
    /// </summary>
    string[] string_array_copy = new string[16];
    /// <summary>
    /// Holds single characters the checker pulls out of letter positions before turning them into
    /// numbers.
    /// </summary>
    char[] char_array = new char[16];
    /// <summary>
    /// Numeric scratch per position. The checker's final reward equation reads entries 4, 7, 8, 9,
    /// 10 and 12 of it.
    /// </summary>
    int[] int_array = new int[16];

    /// <summary>
    /// Generates a coupon from the public fields. The result appears only in the log.
    /// </summary>
    public void Reward_CuoponCode()
    {
        Reward_CuoponCode_Create(User_Code,Reward_Dia,Reward_a,Reward_b,Reward_c);
    }

    /// <summary>
    /// Checks CuoponCode. The outcome is logged and, on success, stored in Reward_Dia.
    /// </summary>
    public void Coupon_Test()
    {
        Reward_CuoponCode_Check(CuoponCode);
    }

    /// <summary>
    /// Example: User_Code starting "ABCD" with Dia 250 from a=4, b=6, c=25 gives 'q' at position 0,
    /// 'e', 'g' and 'z' at positions 7, 9 and 10, and letters whose char codes end in 2, 5 and 0 at
    /// positions 4, 8 and 12.
    /// </summary>
    void Reward_CuoponCode_Create(string User_Code, int Dia_Number, int Number_a, int Number_b, int Number_c)
    {
        // These checks only write a log message, and generation continues either way.
        if (User_Code.Length != 16)
        {
            Debug.Log("user_code short");
        }
		if (Dia_Number >= 1000 || Dia_Number < 0)
        {
            Debug.Log("dia error");
        }
        if (Number_a > 25 || Number_b > 25 || Number_c > 25)
        {
            Debug.Log("Number Over");
        }
        // The checker recomputes this product from the encoded factors and compares it with the
        // encoded digits.
        if (Dia_Number != (Number_a + Number_b) * Number_c)
        {
            Debug.Log("Dia Cacul Faile");
        }

        // The temp arrays are scratch for turning four user-code characters into their integer
        // char codes.
        string temp_string = string.Empty;
        char[] temp_char = new char[4];
        int[] temp_int = new int[4];
        // The key letter is chosen first because positions 1, 5 and 13 and the final shuffle all
        // depend on it. Alphabet_Create returns one of 26 lowercase letters, and every one of them
        // falls into one of the five switch groups below.
        string_array[15] = Alphabet_Create();
        // Position 0 is the sum of the char codes of User_Code[0..3], taken mod 25 and offset by
        // 97, so it always lands in 'a'..'y'. Example "ABCD": 65+66+67+68 = 266, 266 % 25 = 16,
        // and 16 + 97 = 113, which is 'q'.
        temp_string = User_Code.Substring(0, 4);
        temp_char = new char[4];
        temp_int = new int[4];
        temp_char[0] = temp_string[0];
        temp_char[1] = temp_string[1];
        temp_char[2] = temp_string[2];
        temp_char[3] = temp_string[3];
        temp_int[0] = System.Convert.ToInt32(temp_char[0]);
        temp_int[1] = System.Convert.ToInt32(temp_char[1]);
        temp_int[2] = System.Convert.ToInt32(temp_char[2]);
        temp_int[3] = System.Convert.ToInt32(temp_char[3]);
        int_array[0] = (temp_int[0] + temp_int[1] + temp_int[2] + temp_int[3]) % 25 + 97;
        string_array[0] = System.Convert.ToChar(int_array[0]).ToString();

		// Position 1 is a fixed marker for each key group. The checker expects exactly this
		// character for the same group.
		switch(string_array[15])
		{
		case "a":
		case "g":
		case "i":
		case "o":
		case "s":
		case "w":
		case "z":
			string_array[1] = "d";
			break;

		case "b":
		case "e":
		case "l":
		case "q":
		case "v":
		case "x":
			string_array[1] = "j";
			break;

		case "c":
		case "d":
		case "j":
		case "p":
		case "u":
		case "y": 
			string_array[1] = "1";
			break;

		case "f":
		case "h":
		case "k":
		case "r":
			string_array[1] = "i";
			break;

		case "n":
		case "m":
		case "t":
			string_array[1] = "8";
			break;
		}

        // Position 2 is a random even digit. Range(0,5) yields 0–4, and doubling gives 0, 2, 4, 6
        // or 8. The checker only tests evenness.
        string_array[2] = (2*Random.Range(0,5)).ToString();
        // Position 3 adds the products of two pairs from User_Code[4..7]. Example "1234": 49*50 +
        // 51*52 = 5102, 5102 % 25 = 2, and 2 + 97 = 99, which is 'c'.
        temp_string = User_Code.Substring(4, 4);
        temp_char = new char[4];
        temp_int = new int[4];
        temp_char[0] = temp_string[0];
        temp_char[1] = temp_string[1];
        temp_char[2] = temp_string[2];
        temp_char[3] = temp_string[3];
        temp_int[0] = System.Convert.ToInt32(temp_char[0]); 
        temp_int[1] = System.Convert.ToInt32(temp_char[1]); 
        temp_int[2] = System.Convert.ToInt32(temp_char[2]); 
        temp_int[3] = System.Convert.ToInt32(temp_char[3]); 
        int_array[3] = (temp_int[0] * temp_int[1] + temp_int[2] * temp_int[3]) % 25 + 97;
        string_array[3] = System.Convert.ToChar(int_array[3]).ToString();

        // Position 4 holds the hundreds digit. Below 100 it gets a random 'd' or 'n'; their codes
        // 100 and 110 both reduce to 0 mod 10, so the checker reads a hundreds digit of 0.
        if (Dia_Number >= 100)
        {            
            string temp = Dia_Number.ToString().Substring(0, 1);
            string_array[4] = Asc_SetNumberGetAlpha(temp);
        }
        else if(Dia_Number < 100)
        {
            int ran = Random.Range(0, 2);

            if (ran == 0)
            {
                string_array[4] = "d";
            }
            else if (ran == 1)
            {
                string_array[4] = "n";
            }
        }

		// Position 5 is a second marker for each group, checked the same way as position 1.
		switch(string_array[15])
		{
		case "a":
		case "g":
		case "i":
		case "o":
		case "s":
		case "w":
		case "z":
			string_array[5] = "4";
			break;
            
		case "b":
		case "e":
		case "l":
		case "q":
		case "v":
		case "x":
			string_array[5] = "z";
			break;

		case "c":
		case "d":
		case "j":
		case "p":
		case "u":
		case "y":
			string_array[5] = "k";
			break;

		case "f":
		case "h":
		case "k":
		case "r":
			string_array[5] = "8";
			break;
            
		case "n":
		case "m":
		case "t":
			string_array[5] = "e";
			break;
		}

        // Position 6 is a random odd digit. num starts at 1 and gains 2 on each of four coin
        // flips, giving 1, 3, 5, 7 or 9. Only the value after the last pass is kept, and the
        // checker only tests oddness.
        int num = 1;

        for (int i = 0; i < 4; i++)
        {
            if (Random.Range(0, 2) == 0)
            {
                num = num + 2;
            }
            string_array[6] = num.ToString();
        }

		// Position 7 encodes Number_a as a letter, and the checker subtracts 97 to recover it.
		string_array[7] = System.Convert.ToChar(Number_a+97).ToString();

        // Position 8 holds the tens digit. That is the second character of a three-digit amount or
        // the first of a two-digit one; below 10 it is a random 'd' or 'n', which decodes as 0.
        if (Dia_Number >= 100)
        {
            string temp = Dia_Number.ToString().Substring(1, 1);
            string_array[8] = Asc_SetNumberGetAlpha(temp);
        }
		else if (Dia_Number >= 10)
		{            
			string temp = Dia_Number.ToString().Substring(0, 1);
			string_array[8] = Asc_SetNumberGetAlpha(temp);
		}
        else if (Dia_Number < 10)
        {
            int ran = Random.Range(0, 2);

            if (ran == 0)
            {
                string_array[8] = "d";
            }
            else if (ran == 1)
            {
                string_array[8] = "n";
            }
        }
        

		// Positions 9 and 10 encode Number_b and Number_c the same way as position 7.
		string_array[9] = System.Convert.ToChar (Number_b + 97).ToString();
		string_array[10] = System.Convert.ToChar (Number_c + 97).ToString();

        // Position 11 copies User_Code[10] unchanged, and the checker compares it directly.
        string_array[11] = User_Code.Substring(10, 1);

        // Position 12 holds the ones digit. For amounts 0–999 each branch picks the last character
        // of the decimal text, so 250 yields "0", which becomes 'd' or 'n'.
        if (Dia_Number >= 100)
        {
            string temp = Dia_Number.ToString().Substring(2, 1);
            string_array[12] = Asc_SetNumberGetAlpha(temp);
        }
        else if (Dia_Number >= 10)
        {
            string temp = Dia_Number.ToString().Substring(1, 1);
            string_array[12] = Asc_SetNumberGetAlpha(temp);
        }
		else if (Dia_Number >= 0)
		{
			string temp = Dia_Number.ToString().Substring(0, 1);
			string_array[12] = Asc_SetNumberGetAlpha(temp);
		}
		else if (Dia_Number < 0)
        {
            int ran = Random.Range(0, 2);

            if (ran == 0)
            {
                string_array[12] = "d";
            }
            else if (ran == 1)
            {
                string_array[12] = "n";
            }
        }

		// Position 13 is the third marker for each group.
		switch(string_array[15])
		{
		case "a":
		case "g":
		case "i":
		case "o":
		case "s":
		case "w":
		case "z":
			string_array[13] = "q";
			break;

		case "b":
		case "e":
		case "l":
		case "q":
		case "v":
		case "x":
			string_array[13] = "h";
			break;

		case "c": 
		case "d":
		case "j":
		case "p":
		case "u":
		case "y":
			string_array[13] = "l";
			break;

		case "f":
		case "h":
		case "k":
		case "r":
			string_array[13] = "m";
			break;
            
		case "n":
		case "m":
		case "t":
			string_array[13] = "o";
			break;
		}

        // Position 14 mixes User_Code[12..15] as c0 + c1*c2 + c3, mod 25 plus 97. temp_char and
        // temp_int are reused without reallocation because all four entries are overwritten.
        temp_string = User_Code.Substring(12, 4);
        temp_char[0] = temp_string[0];
        temp_char[1] = temp_string[1];
        temp_char[2] = temp_string[2];
        temp_char[3] = temp_string[3];
        temp_int[0] = System.Convert.ToInt32(temp_char[0]); 
        temp_int[1] = System.Convert.ToInt32(temp_char[1]); 
        temp_int[2] = System.Convert.ToInt32(temp_char[2]); 
        temp_int[3] = System.Convert.ToInt32(temp_char[3]);
        int_array[14] = (temp_int[0] + temp_int[1] * temp_int[2] + temp_int[3])%25+97;
        string_array[14] = System.Convert.ToChar(int_array[14]).ToString();

		// The shuffle scatters positions 0–14 into a different order for each group. Position 15
		// stays last so the checker can read the key before unshuffling. The checker holds the
		// exact inverse tables, so any change here must be mirrored there.
		switch(string_array[15])
		{
		case "a":
		case "g":
		case "i":
		case "o":
		case "s":
		case "w":
		case "z":
			string_array_copy[1] = string_array[0];
			string_array_copy[8] = string_array[1];
			string_array_copy[6] = string_array[2];
			string_array_copy[12] = string_array[3];
			string_array_copy[9] = string_array[4];
			string_array_copy[3] = string_array[5];
			string_array_copy[13] = string_array[6];
			string_array_copy[5] = string_array[7];
			string_array_copy[10] = string_array[8];
			string_array_copy[11] = string_array[9];
			string_array_copy[4] = string_array[10];
			string_array_copy[0] = string_array[11];
			string_array_copy[2] = string_array[12];
			string_array_copy[14] = string_array[13];
			string_array_copy[7] = string_array[14];
			string_array_copy[15] = string_array[15];
			break;

		case "b":
		case "e":
		case "l":
		case "q":
		case "v":
		case "x":
			string_array_copy[12] = string_array[0];
			string_array_copy[8] = string_array[1];
			string_array_copy[5] = string_array[2];
			string_array_copy[14] = string_array[3];
			string_array_copy[1] = string_array[4];
			string_array_copy[2] = string_array[5];
			string_array_copy[4] = string_array[6];
			string_array_copy[13] = string_array[7];
			string_array_copy[7] = string_array[8];
			string_array_copy[10] = string_array[9];
			string_array_copy[9] = string_array[10];
			string_array_copy[6] = string_array[11];
			string_array_copy[11] = string_array[12];
			string_array_copy[3] = string_array[13];
			string_array_copy[0] = string_array[14];
			string_array_copy[15] = string_array[15];
			break;

		case "c": 
		case "d":
		case "j":
		case "p":
		case "u":
		case "y":
			string_array_copy[12] = string_array[0];
			string_array_copy[13] = string_array[1];
			string_array_copy[5] = string_array[2];
			string_array_copy[8] = string_array[3];
			string_array_copy[0] = string_array[4];
			string_array_copy[11] = string_array[5];
			string_array_copy[10] = string_array[6];
			string_array_copy[4] = string_array[7];
			string_array_copy[2] = string_array[8];
			string_array_copy[14] = string_array[9];
			string_array_copy[6] = string_array[10];
			string_array_copy[7] = string_array[11];
			string_array_copy[1] = string_array[12];
			string_array_copy[3] = string_array[13];
			string_array_copy[9] = string_array[14];
			string_array_copy[15] = string_array[15];
			break;

		case "f":
		case "h":
		case "k":
		case "r":
			string_array_copy[1] = string_array[0];
			string_array_copy[13] = string_array[1];
			string_array_copy[10] = string_array[2];
			string_array_copy[8] = string_array[3];
			string_array_copy[0] = string_array[4];
			string_array_copy[11] = string_array[5];
			string_array_copy[5] = string_array[6];
			string_array_copy[9] = string_array[7];
			string_array_copy[4] = string_array[8];
			string_array_copy[7] = string_array[9];
			string_array_copy[6] = string_array[10];
			string_array_copy[14] = string_array[11];
			string_array_copy[3] = string_array[12];
			string_array_copy[2] = string_array[13];
			string_array_copy[12] = string_array[14];
			string_array_copy[15] = string_array[15];
			break;

		case "n":
		case "m":
		case "t":
			string_array_copy[13] = string_array[0];
			string_array_copy[12] = string_array[1];
			string_array_copy[14] = string_array[2];
			string_array_copy[2] = string_array[3];
			string_array_copy[6] = string_array[4];
			string_array_copy[4] = string_array[5];
			string_array_copy[8] = string_array[6];
			string_array_copy[9] = string_array[7];
			string_array_copy[1] = string_array[8];
			string_array_copy[0] = string_array[9];
			string_array_copy[3] = string_array[10];
			string_array_copy[10] = string_array[11];
			string_array_copy[5] = string_array[12];
			string_array_copy[7] = string_array[13];
			string_array_copy[11] = string_array[14];
			string_array_copy[15] = string_array[15];
			break;
            
		// Unreachable for keys from Alphabet_Create, since all 26 of its letters belong to a group
		// above.
		default:
			Debug.Log("code 15 error");
			break;
		}

        //코드에 입력 부분
        Debug.Log(
            string_array_copy[0] + string_array_copy[1] + string_array_copy[2] + string_array_copy[3]
            + string_array_copy[4] + string_array_copy[5] + string_array_copy[6] + string_array_copy[7]
            + string_array_copy[8] + string_array_copy[9] + string_array_copy[10] + string_array_copy[11]
            + string_array_copy[12] + string_array_copy[13] + string_array_copy[14] + string_array_copy[15]);
    }

    /// <summary>
    /// True only for a single lowercase ASCII letter or digit. Uppercase or multi-character strings
    /// return false.
    /// </summary>
    bool Alphanumeric_Check(string temp_string)
    {
        bool true_false_check = false;
        if (temp_string == "0" || temp_string == "1" || temp_string == "2" || temp_string == "3" || temp_string == "4" || temp_string == "5" || temp_string == "6" || temp_string == "7" || temp_string == "8" || temp_string == "9" ||
            temp_string == "a" || temp_string == "b" || temp_string == "c" || temp_string == "d" || temp_string == "e" || temp_string == "f" || temp_string == "g" || temp_string == "h" || temp_string == "i" || temp_string == "j" || 
            temp_string == "k" || temp_string == "l" || temp_string == "n" || temp_string == "m" || temp_string == "o" || temp_string == "p" || temp_string == "q" || temp_string == "r" || temp_string == "s" || temp_string == "t" || 
            temp_string == "u" || temp_string == "v" || temp_string == "w" || temp_string == "x" || temp_string == "y" || temp_string == "z")
        {
            true_false_check = true;
        }
        return true_false_check;
    }

    /// <summary>
    /// Same as above but limited to the 26 lowercase letters. The checker uses it before decoding
    /// letter-encoded values.
    /// </summary>
    bool Alphabet_Check(string temp_string)
    {
        bool true_false_check = false;
        if (temp_string == "a" || temp_string == "b" || temp_string == "c" || temp_string == "d" || temp_string == "e" || temp_string == "f" || temp_string == "g" || temp_string == "h" || temp_string == "i" || temp_string == "j" ||
            temp_string == "k" || temp_string == "l" || temp_string == "n" || temp_string == "m" || temp_string == "o" || temp_string == "p" || temp_string == "q" || temp_string == "r" || temp_string == "s" || temp_string == "t" ||
            temp_string == "u" || temp_string == "v" || temp_string == "w" || temp_string == "x" || temp_string == "y" || temp_string == "z")
        {
            true_false_check = true;
        }
        return true_false_check;
    }

    /// <summary>
    /// True only for a single decimal digit, which guards the int.Parse calls in the checker.
    /// </summary>
    bool Number_Check(string temp_string)
    {
        bool true_false_check = false;
        if (temp_string == "0" || temp_string == "1" || temp_string == "2" || temp_string == "3" || temp_string == "4" || temp_string == "5" || temp_string == "6" || temp_string == "7" || temp_string == "8" || temp_string == "9")
        {
            true_false_check = true;
        }
        return true_false_check;
    }

    /// <summary>
    /// Returns one random item from 36 lowercase letters and digits. Unity's integer Random.Range
    /// excludes the upper bound, so every index 0..35 is possible.
    /// </summary>
    string Alphanumeric_Create()
    {
        string[] space = { "a", "b", "c", "d", "e", "f", "g", "h", "i", "j", "k", "l", "n", "m", "o", "p", "q", "r", "s", "t", "u", "v", "w", "x", "y", "z", "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
        string c = space[Random.Range(0, space.Length)];

        return c;
    }

    /// <summary>
    /// Supplies the key letter at position 15, with each of the 26 letters equally likely.
    /// </summary>
    string Alphabet_Create()
    {
        string[] space = { "a", "b", "c", "d", "e", "f", "g", "h", "i", "j", "k", "l", "n", "m", "o", "p", "q", "r", "s", "t", "u", "v", "w", "x", "y", "z" };
        string c = space[Random.Range(0, space.Length)];

        return c;
    }

    /// <summary>
    /// Returns one random decimal digit as a string.
    /// </summary>
    string Number_Create()
    {
        string[] space = { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
        string c = space[Random.Range(0, space.Length)];

        return c;
    }

    /// <summary>
    /// Turns one decimal digit into a letter whose char code ends in that digit. Digit + 100 gives
    /// 'd'..'m' and digit + 110 gives 'n'..'w', chosen by a coin flip. Example: 7 becomes 'k' (107)
    /// or 'u' (117), and the checker's % 10 gives 7 back either way.
    /// </summary>
    string Asc_SetNumberGetAlpha(string temp_string)
    {
        // Expects one digit character; the callers pass a single character of the amount's decimal
        // text.
        int temp_asc = int.Parse(temp_string);
        
		if (Random.Range(0, 2) == 0)
        {
            temp_asc = temp_asc + 100;
        }
        else
        {
            temp_asc = temp_asc + 110;
        }

        string temp_string_return = System.Convert.ToChar(temp_asc).ToString();
        return temp_string_return;
    }

    /// <summary>
    /// Undoes the shuffle using the key at position 15, then runs the stages in order, each guarded
    /// by Code_bool so a failure skips the rest. Markers and characters derived from User_Code are
    /// compared directly. The three amount digits and three factors are only decoded, and the last
    /// stage compares hundreds*100 + tens*10 + ones with (a + b) * c.
    /// </summary>
    void Reward_CuoponCode_Check(string Reward_Code)
    {
        // Starts as passing, and any stage can clear it.
        Code_bool = true;
        // Only a code of exactly 16 characters is split into string_array_copy, one character per
        // slot.
        if (Reward_Code.Length == 16)
        {
            for (int i = 0; i < 16; i++)
            {
                string_array_copy[i] = Reward_Code.Substring(i, 1);
            }
        }

        // Inverse of the generator's tables: for each group, string_array[k] reads the slot the
        // generator wrote string_array[k] into. A last character outside all five groups sets the
        // check to failed.
        switch (string_array_copy[15])
        {
            case "a":
            case "g":
            case "i":
            case "o":
            case "s":
            case "w":
            case "z":
                string_array[0] = string_array_copy[1];
                string_array[1] = string_array_copy[8];
                string_array[2] = string_array_copy[6];
                string_array[3] = string_array_copy[12];
                string_array[4] = string_array_copy[9];
                string_array[5] = string_array_copy[3];
                string_array[6] = string_array_copy[13];
                string_array[7] = string_array_copy[5];
                string_array[8] = string_array_copy[10];
                string_array[9] = string_array_copy[11];
                string_array[10] = string_array_copy[4];
                string_array[11] = string_array_copy[0];
                string_array[12] = string_array_copy[2];
                string_array[13] = string_array_copy[14];
                string_array[14] = string_array_copy[7];
                string_array[15] = string_array_copy[15];
                break;

            case "b":
            case "e":
            case "l":
            case "q":
            case "v":
            case "x":
                string_array[0] = string_array_copy[12];
                string_array[1] = string_array_copy[8];
                string_array[2] = string_array_copy[5];
                string_array[3] = string_array_copy[14];
                string_array[4] = string_array_copy[1];
                string_array[5] = string_array_copy[2];
                string_array[6] = string_array_copy[4];
                string_array[7] = string_array_copy[13];
                string_array[8] = string_array_copy[7];
                string_array[9] = string_array_copy[10];
                string_array[10] = string_array_copy[9];
                string_array[11] = string_array_copy[6];
                string_array[12] = string_array_copy[11];
                string_array[13] = string_array_copy[3];
                string_array[14] = string_array_copy[0];
                string_array[15] = string_array_copy[15];
                break;

            case "c":
            case "d":
            case "j":
            case "p":
            case "u":
            case "y":
                string_array[0] = string_array_copy[12];
                string_array[1] = string_array_copy[13];
                string_array[2] = string_array_copy[5];
                string_array[3] = string_array_copy[8];
                string_array[4] = string_array_copy[0];
                string_array[5] = string_array_copy[11];
                string_array[6] = string_array_copy[10];
                string_array[7] = string_array_copy[4];
                string_array[8] = string_array_copy[2];
                string_array[9] = string_array_copy[14];
                string_array[10] = string_array_copy[6];
                string_array[11] = string_array_copy[7];
                string_array[12] = string_array_copy[1];
                string_array[13] = string_array_copy[3];
                string_array[14] = string_array_copy[9];
                string_array[15] = string_array_copy[15];
                break;

            case "f":
            case "h":
            case "k":
            case "r":
                string_array[0] = string_array_copy[1];
                string_array[1] = string_array_copy[13];
                string_array[2] = string_array_copy[10];
                string_array[3] = string_array_copy[8];
                string_array[4] = string_array_copy[0];
                string_array[5] = string_array_copy[11];
                string_array[6] = string_array_copy[5];
                string_array[7] = string_array_copy[9];
                string_array[8] = string_array_copy[4];
                string_array[9] = string_array_copy[7];
                string_array[10] = string_array_copy[6];
                string_array[11] = string_array_copy[14];
                string_array[12] = string_array_copy[3];
                string_array[13] = string_array_copy[2];
                string_array[14] = string_array_copy[12];
                string_array[15] = string_array_copy[15];
                break;

            case "n":
            case "m":
            case "t":
                string_array[0] = string_array_copy[13];
                string_array[1] = string_array_copy[12];
                string_array[2] = string_array_copy[14];
                string_array[3] = string_array_copy[2];
                string_array[4] = string_array_copy[6];
                string_array[5] = string_array_copy[4];
                string_array[6] = string_array_copy[8];
                string_array[7] = string_array_copy[9];
                string_array[8] = string_array_copy[1];
                string_array[9] = string_array_copy[0];
                string_array[10] = string_array_copy[3];
                string_array[11] = string_array_copy[10];
                string_array[12] = string_array_copy[5];
                string_array[13] = string_array_copy[7];
                string_array[14] = string_array_copy[11];
                string_array[15] = string_array_copy[15];
                break;

            default:
                Code_bool = false;
                break;
        }

        //Code_Check
        if (Code_bool == true)
        {
            // Recomputes position 0 from User_Code[0..3] with the generator's formula, so the
            // stage passes only with the same User_Code used at creation.
            if (Alphanumeric_Check(string_array[0]))
            {
                string temp_string = User_Code.Substring(0, 4);
                char[] temp_char = new char[4];
                int[] temp_int = new int[4];
                temp_char[0] = temp_string[0];
                temp_char[1] = temp_string[1];
                temp_char[2] = temp_string[2];
                temp_char[3] = temp_string[3];
                temp_int[0] = System.Convert.ToInt32(temp_char[0]);
                temp_int[1] = System.Convert.ToInt32(temp_char[1]);
                temp_int[2] = System.Convert.ToInt32(temp_char[2]);
                temp_int[3] = System.Convert.ToInt32(temp_char[3]);
                int_array[0] = (temp_int[0] + temp_int[1] + temp_int[2] + temp_int[3]) % 25 + 97;
                Code_bool = (string_array[0] == System.Convert.ToChar(int_array[0]).ToString()) ? true : false;
            }
        }

        if (Code_bool == true)
        {
            // Position 1 must equal the generator's marker for the key's group.
            if (Alphanumeric_Check(string_array[1]))
            {
                switch (string_array[15])
                {
                    case "a":
                    case "g":
                    case "i":
                    case "o":
                    case "s":
                    case "w":
                    case "z":
                        Code_bool = (string_array[1] == "d") ? true : false;
                        break;

                    case "b":
                    case "e":
                    case "l":
                    case "q":
                    case "v":
                    case "x":
                        Code_bool = (string_array[1] == "j") ? true : false;
                        break;

                    case "c":
                    case "d":
                    case "j":
                    case "p":
                    case "u":
                    case "y":
                        Code_bool = (string_array[1] == "1") ? true : false;
                        break;

                    case "f":
                    case "h":
                    case "k":
                    case "r":
                        Code_bool = (string_array[1] == "i") ? true : false;
                        break;

                    case "n":
                    case "m":
                    case "t":
                        Code_bool = (string_array[1] == "8") ? true : false;
                        break;
                }
            }
        }

        if (Code_bool == true)
        {
            // int.Parse is safe to call here because Number_Check passed first. Only evenness is
            // tested.
            if (Number_Check(string_array[2]))
            {
                int_array[2] = int.Parse(string_array[2]);
                int_array[2] = int_array[2] % 2;
                Code_bool = (int_array[2] == 0) ? true : false;
            }
        }

        if (Code_bool == true)
        {
            // Uses the same pair-product formula as the generator's position 3.
            if (Alphanumeric_Check(string_array[3]))
            {
                string temp_string = User_Code.Substring(4, 4);
                char[] temp_char = new char[4];
                int[] temp_int = new int[4];
                temp_char[0] = temp_string[0];
                temp_char[1] = temp_string[1];
                temp_char[2] = temp_string[2];
                temp_char[3] = temp_string[3];
                temp_int[0] = System.Convert.ToInt32(temp_char[0]);
                temp_int[1] = System.Convert.ToInt32(temp_char[1]);
                temp_int[2] = System.Convert.ToInt32(temp_char[2]);
                temp_int[3] = System.Convert.ToInt32(temp_char[3]);
                int_array[3] = (temp_int[0] * temp_int[1] + temp_int[2] * temp_int[3]) % 25 + 97;
                Code_bool = (string_array[3] == System.Convert.ToChar(int_array[3]).ToString()) ? true : false;
            }
        }

        if (Code_bool == true)
        {
            // Recovers the hundreds digit as the char code mod 10, so 'd' and 'n' give 0 and 'f'
            // (102) gives 2.
            if (Alphabet_Check(string_array[4]))
            {
                char_array[4] = string_array[4][0];
                int_array[4] = System.Convert.ToInt32(char_array[4]);
                int_array[4] = int_array[4] % 10;
            }
        }

        if (Code_bool == true)
        {
            // Position 5 marker check, using the same group table as the generator.
            if (Alphanumeric_Check(string_array[5]))
            {
                switch (string_array[15])
                {
                    case "a":
                    case "g":
                    case "i":
                    case "o":
                    case "s":
                    case "w":
                    case "z":
                        Code_bool = (string_array[5] == "4") ? true : false;
                        break;

                    case "b":
                    case "e":
                    case "l":
                    case "q":
                    case "v":
                    case "x":
                        Code_bool = (string_array[5] == "z") ? true : false;
                        break;

                    case "c":
                    case "d":
                    case "j":
                    case "p":
                    case "u":
                    case "y":
                        Code_bool = (string_array[5] == "k") ? true : false;
                        break;

                    case "f":
                    case "h":
                    case "k":
                    case "r":
                        Code_bool = (string_array[5] == "8") ? true : false;
                        break;

                    case "n":
                    case "m":
                    case "t":
                        Code_bool = (string_array[5] == "e") ? true : false;
                        break;
                }
            }
        }


        if (Code_bool == true)
        {
            // Requires an odd digit, matching the generator's 1, 3, 5, 7 or 9.
            if (Number_Check(string_array[6]))
            {
                int_array[6] = int.Parse(string_array[6]);
                int_array[6] = int_array[6] % 2;
                Code_bool = (int_array[6] == 1) ? true : false;
            }
        }


        if (Code_bool == true)
        {
            if (Alphabet_Check(string_array[7]))
            {
                // The letter's code minus 97 recovers Number_a; for example 'e' gives 4.
                char_array[7] = string_array[7][0];
                int_array[7] = System.Convert.ToInt32(char_array[7]);
                int_array[7] = int_array[7] - 97;
            }
        }

        if (Code_bool == true)
        {
            if (Alphabet_Check(string_array[8]))
            {
                // Decodes the tens digit the same way as the hundreds digit.
                char_array[8] = string_array[8][0];
                int_array[8] = System.Convert.ToInt32(char_array[8]);
                int_array[8] = int_array[8] % 10;
            }
        }

        if (Code_bool == true)
        {
            // Decodes Number_b and Number_c the same way as Number_a.
            if (Alphabet_Check(string_array[9]))
            {
                char_array[9] = string_array[9][0];
                int_array[9] = System.Convert.ToInt32(char_array[9]);
                int_array[9] = int_array[9] - 97;
            }
        }

        if (Code_bool == true)
        {
            if (Alphabet_Check(string_array[10]))
            {
                char_array[10] = string_array[10][0];
                int_array[10] = System.Convert.ToInt32(char_array[10]);
                int_array[10] = int_array[10] - 97;
            }
        }

        if (Code_bool == true)
        {
            // Compares against the same User_Code character the generator copied.
            if (Alphanumeric_Check(string_array[11]))
            {
                Code_bool = (string_array[11] == User_Code.Substring(10, 1)) ? true : false;
            }
        }

        if (Code_bool == true)
        {
            // Decodes the ones digit.
            if (Alphabet_Check(string_array[12]))
            {
                char_array[12] = string_array[12][0];
                int_array[12] = System.Convert.ToInt32(char_array[12]);
                int_array[12] = int_array[12] % 10;
            }
        }

        if (Code_bool == true)
        {
            // Position 13 marker check.
            if (Alphabet_Check(string_array[13]))
            {
                Code_bool = true;
                switch (string_array[15])
                {
                    case "a":
                    case "g":
                    case "i":
                    case "o":
                    case "s":
                    case "w":
                    case "z":
                        Code_bool = (string_array[13] == "q") ? true : false;
                        break;

                    case "b":
                    case "e":
                    case "l":
                    case "q":
                    case "v":
                    case "x":
                        Code_bool = (string_array[13] == "h") ? true : false;
                        break;

                    case "c":
                    case "d":
                    case "j":
                    case "p":
                    case "u":
                    case "y":
                        Code_bool = (string_array[13] == "l") ? true : false;
                        break;

                    case "f":
                    case "h":
                    case "k":
                    case "r":
                        Code_bool = (string_array[13] == "m") ? true : false;
                        break;

                    case "n":
                    case "m":
                    case "t":
                        Code_bool = (string_array[13] == "o") ? true : false;
                        break;
                }
            }
        }

        if (Code_bool == true)
        {
            // Recomputes position 14 from User_Code[12..15] with the generator's formula.
            if (Alphanumeric_Check(string_array[14]))
            {
                string temp_string = User_Code.Substring(12, 4);
                char[] temp_char = new char[4];
                int[] temp_int = new int[4];
                temp_char[0] = temp_string[0];
                temp_char[1] = temp_string[1];
                temp_char[2] = temp_string[2];
                temp_char[3] = temp_string[3];
                temp_int[0] = System.Convert.ToInt32(temp_char[0]);
                temp_int[1] = System.Convert.ToInt32(temp_char[1]);
                temp_int[2] = System.Convert.ToInt32(temp_char[2]);
                temp_int[3] = System.Convert.ToInt32(temp_char[3]);
                int_array[14] = (temp_int[0] + temp_int[1] * temp_int[2] + temp_int[3]) % 25 + 97;
                Code_bool = (string_array[14] == System.Convert.ToChar(int_array[14]).ToString()) ? true : false;
            }
        }

        //보상정하는곳
        if (Code_bool == true)
        {
            // Rebuilds the amount from the three decoded digits. Example: digits 2, 5 and 0 give
            // 250, and factors a=4, b=6, c=25 give (4+6)*25 = 250, so the coupon passes and
            // Reward_Dia becomes 250.
            int temp_reward_dia = (int_array[4] * 100) + (int_array[8] * 10) + int_array[12] * 1;
            int temp_reward_check = (int_array[7] + int_array[9]) * int_array[10];

            // Reward_Dia is written only when the two values match; on a mismatch it keeps its
            // previous value.
            if (temp_reward_dia == temp_reward_check)
            {
                Code_bool = true;
                Reward_Dia = temp_reward_dia;
            }
            else if (temp_reward_dia != temp_reward_check)
            {
                Code_bool = false;
            }


        }



        // The outcome is reported only through the log and Reward_Dia, and Code_bool keeps it
        // until the next check.
        if (Code_bool)
        {
            Debug.Log("Cuopon Success");
        }
        else if (!Code_bool)
        {
            Debug.Log("Cuopon Fail");
        }
    }
}
