/*
 * Picks random first names and surnames from the countryfirstnames and countrysurnames tables,
 * optionally only names starting with a given prefix. Each picker first draws a name from the
 * whole table. It then rolls twice to decide whether to try a name from the requested country,
 * keeping the earlier pick when that query yields nothing. Country and prefix values are spliced
 * into SQL text after EscapeSqlLiteral doubles their quotes, and ORDER BY RANDOM() LIMIT 1 lets
 * the database make the random choice.
 */
using UnityEngine;
using System.Collections;

using System;

using UnityEngine.UI;

//Gamemanager. the overseer of it all.
public partial class uiMainLoop : MonoBehaviour
{ 


    /// <summary>
    /// Doubling each single quote keeps the value inside its quoted SQL literal, so O'Brien becomes
    /// O''Brien; LIKE wildcards such as % and _ pass through unchanged, and null is returned as
    /// null.
    /// </summary>
    private static string EscapeSqlLiteral(string value)
    {
        return value == null ? value : value.Replace("'", "''");
    }


    /// <summary>
    /// Falls back to "Bob" when neither query returns a row with a non-empty first column.
    /// </summary>
    private string getRandFirstNameSpecifiedStartingLetter(string country, string startingletter)
    {
        string randomname = "Bob"; 
        ArrayList records; 

        // A null or empty startingletter concatenates as nothing, leaving the pattern '%', which
        // matches any name.
        string queryString = "SELECT name FROM countryfirstnames WHERE name LIKE '" + EscapeSqlLiteral(startingletter) + "%' ORDER BY RANDOM() LIMIT 1;";
        ArrayList arr = new ArrayList();
        arr = ui.dbnames.BasicQueryReturnArrayList(queryString);

        // Each element of arr is one row, itself an ArrayList of column values, so records[0] is
        // the name column.
        if (arr.Count > 0)
        {
            records = new ArrayList();
            records = (ArrayList)arr[0];
            if (records[0].ToString() != String.Empty)
            {
                randomname = records[0].ToString();
            }
        }

        // Range(1, 1001) returns 1 to 1000, so a roll below 100 (99 in 1000) keeps the table-wide
        // name. Otherwise an independent second roll below 900 (899 in 1000) tries the country,
        // giving about 0.901 × 0.899 ≈ 81% overall. The empty else keeps the table-wide name.
        if (UnityEngine.Random.Range(1, 1001) < 100)
        { }
        else if (UnityEngine.Random.Range(1, 1001) < 900)
        {
            //try to load the country specific first name, if it fails load the standard first name
            queryString = "SELECT name FROM countryfirstnames WHERE country = '" + EscapeSqlLiteral(country) + "' AND name LIKE '" + EscapeSqlLiteral(startingletter) + "%' ORDER BY RANDOM() LIMIT 1;";
            // The earlier name is overwritten only when this query returns a non-empty name, so an
            // unknown country or prefix leaves the table-wide pick in place.
            arr = new ArrayList();
            arr = ui.dbnames.BasicQueryReturnArrayList(queryString);

            if (arr.Count > 0)
            {
                records = new ArrayList();
                records = (ArrayList)arr[0];
                if (records[0].ToString() != String.Empty)
                {
                    randomname = records[0].ToString();
                }
            }
        }
        else
        {
        }

        return randomname;
    }


    /// <summary>
    /// Same two-stage pick as the prefixed version, but with no name filter.
    /// </summary>
    private string getRandFirstName(string country)
    {
        string randomname = "Bob";

        string queryString = "SELECT name FROM countryfirstnames ORDER BY RANDOM() LIMIT 1;";
        ArrayList arr = new ArrayList();
        arr = ui.dbnames.BasicQueryReturnArrayList(queryString);


        ArrayList records = new ArrayList();
        // Unlike the prefixed versions, this reads the first row without checking arr.Count or
        // testing for an empty string.
        records = (ArrayList)arr[0];
        randomname = records[0].ToString();

        if (UnityEngine.Random.Range(1, 1001) < 100)
        { }
        else if (UnityEngine.Random.Range(1, 1001) < 900)
        {

            // An unmatched country leaves the table-wide name from the first query.
            queryString = "SELECT name FROM countryfirstnames WHERE country = '" + EscapeSqlLiteral(country) + "' ORDER BY RANDOM() LIMIT 1;";
            arr = new ArrayList();
            arr = ui.dbnames.BasicQueryReturnArrayList(queryString);

            if (arr.Count > 0)
            {
                records = new ArrayList();
                records = (ArrayList)arr[0];
                if (records[0].ToString() != String.Empty)
                {
                    randomname = records[0].ToString();
                }
            }
        }
        else
        {
        }

        return randomname;
    }



    #region "surnames"


    /// <summary>
    /// Mirrors the first-name prefix picker against countrysurnames, with "Dylan" as the default
    /// when nothing usable comes back.
    /// </summary>
    private string getRandLastnameSpecifiedStartingLetter(string country, string startingletter)
    {
        string randomname = "Dylan";
        ArrayList records;

        string queryString = "SELECT name FROM countrysurnames WHERE name LIKE '" + EscapeSqlLiteral(startingletter) + "%' ORDER BY RANDOM() LIMIT 1;";
        ArrayList arr = new ArrayList();
        arr = ui.dbnames.BasicQueryReturnArrayList(queryString);

        if (arr.Count > 0)
        {
            records = new ArrayList();
            records = (ArrayList)arr[0];
            if (records[0].ToString() != String.Empty)
            {
                randomname = records[0].ToString();
            }
        }

        // Uses the same odds as the first-name pickers: about 81% of calls try a country-specific
        // surname.
        if (UnityEngine.Random.Range(1, 1001) < 100)
        { }
        else if (UnityEngine.Random.Range(1, 1001) < 900)
        {
            queryString = "SELECT name FROM countrysurnames WHERE country = '" + EscapeSqlLiteral(country) + "' AND name LIKE '" + EscapeSqlLiteral(startingletter) + "%' ORDER BY RANDOM() LIMIT 1;";
            arr = new ArrayList();
            arr = ui.dbnames.BasicQueryReturnArrayList(queryString);

            if (arr.Count > 0)
            {
                records = new ArrayList();
                records = (ArrayList)arr[0];
                if (records[0].ToString() != String.Empty)
                {
                    randomname = records[0].ToString();
                }
            }
        }
        else
        {
        }

        return randomname;
    }



    /// <summary>
    /// Surname counterpart of getRandFirstName; its first row is likewise read without a count or
    /// empty check.
    /// </summary>
    private string getRandLastname(string country)
    {
        string randomname = "Dylan"; 
        
        string queryString = "SELECT name FROM countrysurnames ORDER BY RANDOM() LIMIT 1;";

        ArrayList arr = new ArrayList();
        arr = ui.dbnames.BasicQueryReturnArrayList(queryString);

        ArrayList records = new ArrayList();
        records = (ArrayList)arr[0];
        randomname = records[0].ToString();


        if (UnityEngine.Random.Range(1, 1001) < 100)
        { }
        else if (UnityEngine.Random.Range(1, 1001) < 900)
        {
            // The country query only replaces the earlier surname when it returns a non-empty
            // value.
            queryString = "SELECT name FROM countrysurnames WHERE country = '" + EscapeSqlLiteral(country) + "' ORDER BY RANDOM() LIMIT 1;";
            arr = new ArrayList();
            arr = ui.dbnames.BasicQueryReturnArrayList(queryString);
            if (arr.Count > 0)
            {

                records = new ArrayList();
                records = (ArrayList)arr[0];
                if (records[0].ToString() != String.Empty)
                {
                    randomname = records[0].ToString();
                }
            }
        }
        else
        {
        }

        return randomname;
    }
    #endregion


}
