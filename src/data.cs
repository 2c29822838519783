/*
 * Saves and restores progress for three slots through PlayerPrefs by copying fields of the main
 * component on the same object. Single values go under keys "stgN-1" to "stgN-7" and integer
 * arrays go under "stgiN-1" to "stgiN-7" as comma-joined strings. savedateN fills the "b" arrays
 * from main, joins them and writes them. loaddateN reads the single values into main and the
 * strings into savethdr1 to savethdr7, then calls loaddate to split and parse them back into main.
 * loadd builds a short status text for each slot.
 */
using UnityEngine;
using UnityEngine.UI;


public class data : MonoBehaviour
{
    //ステージデータ
    public string savethdr1;
    /// <summary>
    /// Holds the result of splitting savethdr1; loaddate replaces the whole array, so the size 100
    /// only matters before the first load.
    /// </summary>
    public string[] sthdr1 = new string[100];
    /// <summary>
    /// Staging array for saving: entry i holds main.storyc[i] as text, and its length fixes how
    /// many values go into savethdr1.
    /// </summary>
    public string[] sthdr1b = new string[100];
    public string savethdr2;
    public string[] sthdr2 = new string[100];
    public string[] sthdr2b = new string[100];
    //キャラクターデータ
    public string savethdr3;
    public string[] sthdr3 = new string[10];
    public string[] sthdr3b = new string[10];
    public string savethdr4;
    public string[] sthdr4 = new string[10];
    public string[] sthdr4b = new string[10];
    public string savethdr5;
    public string[] sthdr5 = new string[10];
    public string[] sthdr5b = new string[10];
    public string savethdr6;
    public string[] sthdr6 = new string[10];
    public string[] sthdr6b = new string[10];
    public string savethdr7;
    public string[] sthdr7 = new string[10];
    /// <summary>
    /// sthdr7b has 20 entries to match the 20 cslv values written, while sthdr7 starts with 10 but
    /// is replaced by the Split result on load.
    /// </summary>
    public string[] sthdr7b = new string[20];

    //街ステータス表示
    public string d1;
    public string d2;
    public string d3;
    public string sld1;
    public string sld2;
    public string sld3;
    /// <summary>
    /// Starts as ten null entries; if a slot has no saved list, ld1[1] stays null and joins into d1
    /// as an empty string.
    /// </summary>
    public string[] ld1= new string[10];
    public string[] ld2= new string[10];
    public string[] ld3= new string[10];

    public void loadd()
    {
        // The defaults day 1 and HP 0 are shown for a slot that was never saved. stg1-7 is written
        // by savedate1 and read only here.
        int day1 = PlayerPrefs.GetInt("stg1-5", 1);
        int hp1 = PlayerPrefs.GetInt("stg1-7", 0);
        sld1 = PlayerPrefs.GetString("stgi1-3", "");
        if (sld1 != "")
        {
            // stgi1-3 is the clv list written by savedate1, so part 1 is clv[1]; for example
            // "0,5,0,..." gives level 5.
            ld1 = sld1.Split(',');
        }
        // For day 3, level 5 and HP 40 this gives "3日目\n凛のLV:5\nHP:40".
        d1 = day1 + "日目" + "\n凛のLV:" + ld1[1] + "\nHP:" + hp1;
        int day2 = PlayerPrefs.GetInt("stg2-5", 1);
        int hp2 = PlayerPrefs.GetInt("stg2-7", 0);
        sld2 = PlayerPrefs.GetString("stgi2-3", "");
        if (sld2 != "")
        {
            ld2 = sld2.Split(',');
        }
        // Same steps as slot 1, using slot 2's keys.
        d2 = day2 + "日目" + "\n凛のLV:" + ld2[1] + "\nHP:" + hp2;
        int day3 = PlayerPrefs.GetInt("stg3-5", 1);
        int hp3 = PlayerPrefs.GetInt("stg3-7", 0);
        sld3 = PlayerPrefs.GetString("stgi3-3", "");
        if (sld3 != "")
        {
            ld3 = sld3.Split(',');
        }
        // Same steps again, using slot 3's keys.
        d3 = day3 + "日目" + "\n凛のLV:" + ld3[1] + "\nHP:" + hp3;
    }
    public void loaddate1()
    {
        // The second argument is what main receives when the key is absent; for example, a fresh
        // slot gives mapno 46 and day 1.
        GetComponent<main>().mapno = PlayerPrefs.GetInt("stg1-1", 46);
        GetComponent<main>().allmapno = PlayerPrefs.GetInt("stg1-2", 1);
        GetComponent<main>().mapx = PlayerPrefs.GetInt("stg1-3", 5);
        GetComponent<main>().mapy = PlayerPrefs.GetInt("stg1-4", 4);
        GetComponent<main>().day = PlayerPrefs.GetInt("stg1-5", 1);
        GetComponent<main>().tensi = PlayerPrefs.GetInt("stg1-6", 1);
        //load
        savethdr1 = PlayerPrefs.GetString("stgi1-1", "");
        savethdr2 = PlayerPrefs.GetString("stgi1-2", "");
        savethdr3 = PlayerPrefs.GetString("stgi1-3", "");
        savethdr4 = PlayerPrefs.GetString("stgi1-4", "");
        savethdr5 = PlayerPrefs.GetString("stgi1-5", "");
        savethdr6 = PlayerPrefs.GetString("stgi1-6", "");
        savethdr7 = PlayerPrefs.GetString("stgi1-7", "");
        // loaddate works on the savethdr fields, so it takes whichever slot was read last.
        loaddate();
    }
    public void loaddate2()
    {
        GetComponent<main>().mapno = PlayerPrefs.GetInt("stg2-1", 46);
        GetComponent<main>().allmapno = PlayerPrefs.GetInt("stg2-2", 1);
        GetComponent<main>().mapx = PlayerPrefs.GetInt("stg2-3", 5);
        GetComponent<main>().mapy = PlayerPrefs.GetInt("stg2-4", 4);
        GetComponent<main>().day = PlayerPrefs.GetInt("stg2-5", 1);
        GetComponent<main>().tensi = PlayerPrefs.GetInt("stg2-6", 1);
        //load
        savethdr1 = PlayerPrefs.GetString("stgi2-1", "");
        savethdr2 = PlayerPrefs.GetString("stgi2-2", "");
        savethdr3 = PlayerPrefs.GetString("stgi2-3", "");
        savethdr4 = PlayerPrefs.GetString("stgi2-4", "");
        savethdr5 = PlayerPrefs.GetString("stgi2-5", "");
        savethdr6 = PlayerPrefs.GetString("stgi2-6", "");
        savethdr7 = PlayerPrefs.GetString("stgi2-7", "");
        loaddate();
    }
    public void loaddate3()
    {
        GetComponent<main>().mapno = PlayerPrefs.GetInt("stg3-1", 46);
        GetComponent<main>().allmapno = PlayerPrefs.GetInt("stg3-2", 1);
        GetComponent<main>().mapx = PlayerPrefs.GetInt("stg3-3", 5);
        GetComponent<main>().mapy = PlayerPrefs.GetInt("stg3-4", 4);
        GetComponent<main>().day = PlayerPrefs.GetInt("stg3-5", 1);
        GetComponent<main>().tensi= PlayerPrefs.GetInt("stg3-6", 1);
        //load
        savethdr1 = PlayerPrefs.GetString("stgi3-1", "");
        savethdr2 = PlayerPrefs.GetString("stgi3-2", "");
        savethdr3 = PlayerPrefs.GetString("stgi3-3", "");
        savethdr4 = PlayerPrefs.GetString("stgi3-4", "");
        savethdr5 = PlayerPrefs.GetString("stgi3-5", "");
        savethdr6 = PlayerPrefs.GetString("stgi3-6", "");
        savethdr7 = PlayerPrefs.GetString("stgi3-7", "");
        loaddate();
    }
    /// <summary>
    /// Splits the staged strings and parses each part into main's arrays, starting at index 1, so
    /// index 0 of each array keeps whatever main already holds.
    /// </summary>
    public void loaddate()
    {
        // An empty savethdr1 means slot data was never saved, and main's storyc and itemno are
        // left unchanged.
        if (savethdr1 != "")
        {
            sthdr1 = savethdr1.Split(',');
            sthdr2 = savethdr2.Split(',');
            for (int i = 1; i < 100; i++)
            {
                // int.Parse throws on a non-numeric part, and a string with fewer than 100 parts
                // throws an index error inside this loop.
                GetComponent<main>().storyc[i] = int.Parse(sthdr1[i]);
                GetComponent<main>().itemno[i] = int.Parse(sthdr2[i]);
            }
        }
        // Only savethdr3 is tested. Every savedateN writes all seven strings together, so the
        // other four are non-empty whenever this one is.
        if (savethdr3 != "")
        {
            sthdr3 = savethdr3.Split(',');
            sthdr4 = savethdr4.Split(',');
            sthdr5 = savethdr5.Split(',');
            sthdr6 = savethdr6.Split(',');
            sthdr7 = savethdr7.Split(',');
            for (int i = 1; i < 10; i++)
            {
                GetComponent<main>().clv[i] = int.Parse(sthdr3[i]);
                GetComponent<main>().con[i] = int.Parse(sthdr4[i]);
                GetComponent<main>().ckei[i] = int.Parse(sthdr5[i]);
                GetComponent<main>().csp[i] = int.Parse(sthdr6[i]);
            }
            // cslv takes 20 entries, so this loop reads parts 1 to 19 of sthdr7.
            for (int i = 1; i < 20; i++)
            {

                GetComponent<main>().cslv[i] = int.Parse(sthdr7[i]);
            }
        }
    }
    /// <summary>
    /// Writes main's state into slot 1. The "b" arrays are shared by all three slots, and each save
    /// overwrites every entry it joins.
    /// </summary>
    public void savedate1()
    {
        PlayerPrefs.SetInt("stg1-1", GetComponent<main>().mapno);
        PlayerPrefs.SetInt("stg1-2", GetComponent<main>().allmapno);
        PlayerPrefs.SetInt("stg1-3", GetComponent<main>().mapx);
        PlayerPrefs.SetInt("stg1-4", GetComponent<main>().mapy);
        PlayerPrefs.SetInt("stg1-5", GetComponent<main>().day);
        PlayerPrefs.SetInt("stg1-6", GetComponent<main>().tensi);
        PlayerPrefs.SetInt("stg1-7", GetComponent<main>().scnhp);

        //save
        for (int i = 0; i < 100; i++)
        {
            // Every entry from index 0 is written; for example, storyc {0,2,0,...} becomes the
            // text "0,2,0,..." with 100 values.
            sthdr1b[i] = GetComponent<main>().storyc[i].ToString() ;
            sthdr2b[i] = GetComponent<main>().itemno[i].ToString() ;
        }
        for (int i = 0; i < 10; i++)
        {
            sthdr3b[i] = GetComponent<main>().clv[i].ToString();
            sthdr4b[i] = GetComponent<main>().con[i].ToString();
            sthdr5b[i] = GetComponent<main>().ckei[i].ToString();
            sthdr6b[i] = GetComponent<main>().csp[i].ToString();
        }
        for (int i = 0; i < 20; i++)
        {
            sthdr7b[i] =  GetComponent<main>().cslv[i].ToString();
        }

        // Join puts commas only between entries, so 10 values give 9 commas, and loaddate's Split
        // turns them back into 10 parts.
        savethdr1 = string.Join(",", sthdr1b);
        savethdr2 = string.Join(",", sthdr2b);
        savethdr3 = string.Join(",", sthdr3b);
        savethdr4 = string.Join(",", sthdr4b);
        savethdr5 = string.Join(",", sthdr5b);
        savethdr6 = string.Join(",", sthdr6b);
        savethdr7 = string.Join(",", sthdr7b);

        // These keys must match the ones loaddate1 reads for slot 1; stgi1-3 is also what loadd
        // reads for the level line.
        PlayerPrefs.SetString("stgi1-1", savethdr1);
        PlayerPrefs.SetString("stgi1-2", savethdr2);
        PlayerPrefs.SetString("stgi1-3", savethdr3);
        PlayerPrefs.SetString("stgi1-4", savethdr4);
        PlayerPrefs.SetString("stgi1-5", savethdr5);
        PlayerPrefs.SetString("stgi1-6", savethdr6);
        PlayerPrefs.SetString("stgi1-7", savethdr7);
     }
    /// <summary>
    /// Same steps as savedate1, using slot 2's keys, which loaddate2 and loadd read back.
    /// </summary>
    public void savedate2()
    {
        PlayerPrefs.SetInt("stg2-1", GetComponent<main>().mapno);
        PlayerPrefs.SetInt("stg2-2", GetComponent<main>().allmapno);
        PlayerPrefs.SetInt("stg2-3", GetComponent<main>().mapx);
        PlayerPrefs.SetInt("stg2-4", GetComponent<main>().mapy);
        PlayerPrefs.SetInt("stg2-5", GetComponent<main>().day);
        PlayerPrefs.SetInt("stg2-6", GetComponent<main>().tensi);
        PlayerPrefs.SetInt("stg2-7", GetComponent<main>().scnhp);
        //save
        for (int i = 0; i < 100; i++)
        {
            sthdr1b[i] = GetComponent<main>().storyc[i].ToString();
            sthdr2b[i] = GetComponent<main>().itemno[i].ToString();
        }
        for (int i = 0; i < 10; i++)
        {
            sthdr3b[i] = GetComponent<main>().clv[i].ToString();
            sthdr4b[i] = GetComponent<main>().con[i].ToString();
            sthdr5b[i] = GetComponent<main>().ckei[i].ToString();
            sthdr6b[i] = GetComponent<main>().csp[i].ToString();
        }
        for (int i = 0; i < 20; i++)
        {
            sthdr7b[i] = GetComponent<main>().cslv[i].ToString();
        }

        savethdr1 = string.Join(",", sthdr1b);
        savethdr2 = string.Join(",", sthdr2b);
        savethdr3 = string.Join(",", sthdr3b);
        savethdr4 = string.Join(",", sthdr4b);
        savethdr5 = string.Join(",", sthdr5b);
        savethdr6 = string.Join(",", sthdr6b);
        savethdr7 = string.Join(",", sthdr7b);

        // stgi2-3 supplies slot 2's level line in loadd.
        PlayerPrefs.SetString("stgi2-1", savethdr1);
       PlayerPrefs.SetString("stgi2-2", savethdr2);
        PlayerPrefs.SetString("stgi2-3", savethdr3);
        PlayerPrefs.SetString("stgi2-4", savethdr4);
        PlayerPrefs.SetString("stgi2-5", savethdr5);
        PlayerPrefs.SetString("stgi2-6", savethdr6);
        PlayerPrefs.SetString("stgi2-7", savethdr7);
    }
    /// <summary>
    /// Same steps as savedate1, using slot 3's keys, which loaddate3 and loadd read back.
    /// </summary>
    public void savedate3()
    {
        PlayerPrefs.SetInt("stg3-1", GetComponent<main>().mapno);
        PlayerPrefs.SetInt("stg3-2", GetComponent<main>().allmapno);
        PlayerPrefs.SetInt("stg3-3", GetComponent<main>().mapx);
        PlayerPrefs.SetInt("stg3-4", GetComponent<main>().mapy);
        PlayerPrefs.SetInt("stg3-5", GetComponent<main>().day);
        PlayerPrefs.SetInt("stg3-6", GetComponent<main>().tensi);
        PlayerPrefs.SetInt("stg3-7", GetComponent<main>().scnhp);

        //save
        for (int i = 0; i < 100; i++)
        {
            sthdr1b[i] = GetComponent<main>().storyc[i].ToString();
            sthdr2b[i] = GetComponent<main>().itemno[i].ToString();
        }
        for (int i = 0; i < 10; i++)
        {
            sthdr3b[i] = GetComponent<main>().clv[i].ToString();
            sthdr4b[i] = GetComponent<main>().con[i].ToString();
            sthdr5b[i] = GetComponent<main>().ckei[i].ToString();
            sthdr6b[i] = GetComponent<main>().csp[i].ToString();
        }
        for (int i = 0; i < 20; i++)
        {
            sthdr7b[i] = GetComponent<main>().cslv[i].ToString();
        }

        savethdr1 = string.Join(",", sthdr1b);
        savethdr2 = string.Join(",", sthdr2b);
        savethdr3 = string.Join(",", sthdr3b);
        savethdr4 = string.Join(",", sthdr4b);
        savethdr5 = string.Join(",", sthdr5b);
        savethdr6 = string.Join(",", sthdr6b);
        savethdr7 = string.Join(",", sthdr7b);

        PlayerPrefs.SetString("stgi3-1", savethdr1);
        PlayerPrefs.SetString("stgi3-2", savethdr2);
        PlayerPrefs.SetString("stgi3-3", savethdr3);
        PlayerPrefs.SetString("stgi3-4", savethdr4);
        PlayerPrefs.SetString("stgi3-5", savethdr5);
        PlayerPrefs.SetString("stgi3-6", savethdr6);
        PlayerPrefs.SetString("stgi3-7", savethdr7);
    }

}
