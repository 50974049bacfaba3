/*
 * Builds the input files that a match engine reads: a players CSV with a header row and one row
 * per player for both teams, plus one-line text files holding a match file identifier, a game path
 * and a user team ID. createPlayersCSV gathers every row in memory first and then writes them all
 * in one pass to engineinput/players.csv under ui.currGamePath. createUniqueMatchFileString builds
 * the "gameID-matchID" identifier that createFileIDTextFile writes.
 * createFileIDTextFileForLoadedFromFileGame writes a caller-supplied identifier instead, to a
 * different folder under ui.custDataPath. Each writer creates a StreamWriter, which overwrites any
 * existing file, writes its lines and closes it; none catches IO exceptions, so a missing target
 * folder makes the call throw.
 */
using System.IO;
using UnityEngine;
using System.Collections.Generic;
using System.Diagnostics;
using Ionic.Zlib;
using Ionic.Zip;
using UnityEngine.UI;
using Debug = UnityEngine.Debug;

public partial class uiMainLoop : MonoBehaviour {


    /// <summary>
    /// Makes two passes, home and then away, copying one side's parameters into shared locals, then
    /// emits one comma-joined row per player in exactly the column order of the header. Every
    /// column of a row is either per-player data, per-team data picked by the pass, or a match-wide
    /// parameter repeated on every row. Values are appended unquoted and unescaped, so a field that
    /// itself contains a comma would shift every later column of that row.
    /// </summary>
    private void createPlayersCSV(int matchID, int matchType, int homeTeamID, int awayteamID, int winnerIfDrawID, playerTable homeTeamPlayers, playerTable awayTeamPlayers, int homeTeamCoachID, string homeTeamCoachFirstName, string homeTeamCoachLastName,
        int awayTeamCoachID, string awayTeamCoachFirstName, string awayTeamCoachLastName, string homeTeamCity, string homeTeamName, string awayTeamCity, string awayTeamName, int stadiumid, int homeTeamStadLevel, int awayTeamStadLevel, int logoid, int homeTeamCaptainID, int awayTeamCaptainID, string homeTeamJerseyString,
        string awayTeamJerseyString, string homeTeamShortsString, string awayTeamShortsString, string homeTeamSocksString, string awayTeamSocksString, string homeTeamColarString, string awayTeamColarString,
        string homeTeamSlevesString, string awayTeamSlevesString, string homeTeamcustwaisttrimString, string awayTeamcustwaisttrimString, string homeTeamcustsponsorfrontString, string awayTeamcustsponsorfrontString,
        string homeTeamcustsponsorlowbackString, string awayTeamcustsponsorlowbackString, string homeTeamcustsponsorupperbackString, string awayTeamcustsponsorupperbackString, string homeTeamcustsponsorshortsString,
        string awayTeamcustsponsorshortsString, string homeTeamJerseyNumberString, string awayTeamJerseyNumberString, string homeTeamFlagString, string awayTeamFlagString, string homeTeamFlagFileString,
        string awayTeamFlagFileString, int crowd, int groundcapacity, int halflength, bool injuriesOn, string leaguelogostring, string home_team_logo_file, string away_team_logo_file, string homeTeamOther_jerseyString, string awayTeamOther_jerseyString,
        string homeTeamSleveSponsorString, string awayTeamSleveSponsorString, string homeTeamJerseyLogoString, string awayTeamJerseyLogoString, int kickoffteamid) {

        // Collects the header and every player row, so nothing reaches the file until both teams
        // have been formatted.
        List<string> allLinestoWrite = new List<string>(); 
        string theLineToAdd = string.Empty;

        // add header line:
        theLineToAdd = "playernum,teamnum,teamid,winnerifdrawteamid,homeaway,matchtype,coachsurname,coachfirstname,jerseyid,teamcity,teamname,stadiumid,stadlevel,logoid,captainid,playerid,jerseynum,surname,firstname,appearance,playertype,prefposition,age,height,width,weight,speed,acceleration,awareness,discipline,fitness,tackling,agility,elusiveness,fend,breaktackle,strength,handling,highball,lineoutjumping,lineoutthrow,rucking,scrummaging,form,passing,kicking,goalkicking,finesse,injury,offloads,bodyfat,leadership,user,trycelebration,coachid,matchid,custflag,custflagfile,custjersey,custshorts,custsocks,custcolar,custsleves,custjerseynumber,custwaisttrim,custsponsorfront,custsponsorlowback,custsponsorupperback,custsponsorshorts,crowd,groundcapacity,halflength,injurieson,leaguelogostring,team_logo_file,custjerseyother,custsleevesponsor,custjerseylogo,player_image_file,kickoffteamid";

        // The header goes in first, so the file is the header, then all home rows, then all away
        // rows.
        allLinestoWrite.Add(theLineToAdd);

        // Pass 0 fills the locals from the home parameters and pass 1 from the away parameters;
        // the row loop below is shared by both passes.
        for (int i = 0; i < 2; i++) {

            // Starts at the home ID on both passes; the i == 1 branch overwrites it with
            // awayteamID.
            int teamID = homeTeamID;
            string homeAway = string.Empty;
            playerTable players;
            // A new table is made on every pass, so away rows never reuse the home pass's player
            // array.
            players = new playerTable();
            players.name = string.Empty;
            int coachID = 0;
            string coachFirstName = string.Empty;
            string coachLastName = string.Empty;
            string city = string.Empty;
            string teamname = string.Empty;
            int captainID = 0;
            string jerseyString = string.Empty;
            string shortsString = string.Empty;
            string socksString = string.Empty;
            string colarString = string.Empty;
            string slevesString = string.Empty;
            string jerseyNumberString = string.Empty;
            string custwaisttrimString = string.Empty;
            string custsponsorfrontString = string.Empty;
            string custsponsorlowbackString = string.Empty;
            string custsponsorupperbackString = string.Empty;
            string custsponsorshortsString = string.Empty;
            string flagString = string.Empty;
            string flagFileString = string.Empty;
            string team_logo_file = string.Empty;
            string custjerseyother = string.Empty;
            string custsleevesponsor = string.Empty;
            string custjerseylogo = string.Empty;
            // The default of 5 never reaches the file, because both branches assign stadLevel from
            // the matching team parameter.
            int stadLevel = 5;
            // Maps matchType to the engine's label: 0 gives "league", 1 and 2 both give
            // "leaguesemi", 3 gives "leaguefinalgf", and any other value keeps the "league"
            // default. The result is the same on both passes.
            string myleaguematchtype = "league";
            if (matchType == 0) myleaguematchtype = "league";
            if (matchType == 1) myleaguematchtype = "leaguesemi";
            if (matchType == 2) myleaguematchtype = "leaguesemi";
            if (matchType == 3) myleaguematchtype = "leaguefinalgf";

            // Home pass: every team-specific local, including the kit strings and the stadium
            // level, comes from a homeTeam parameter.
            if (i == 0) {
                teamID = homeTeamID;
                homeAway = "home";
                coachID = homeTeamCoachID;
                coachFirstName = homeTeamCoachFirstName;
                coachLastName = homeTeamCoachLastName;
                city = homeTeamCity;
                teamname = homeTeamName;
                captainID = homeTeamCaptainID;
                jerseyString = homeTeamJerseyString;
                shortsString = homeTeamShortsString;
                socksString = homeTeamSocksString;
                colarString = homeTeamColarString;
                slevesString = homeTeamSlevesString;
                jerseyNumberString = homeTeamJerseyNumberString;
                custwaisttrimString = homeTeamcustwaisttrimString;
                custsponsorfrontString = homeTeamcustsponsorfrontString;
                custsponsorlowbackString = homeTeamcustsponsorlowbackString;
                custsponsorupperbackString = homeTeamcustsponsorupperbackString;
                custsponsorshortsString = homeTeamcustsponsorshortsString;
                flagString = homeTeamFlagString;
                flagFileString = homeTeamFlagFileString;
                team_logo_file = home_team_logo_file;
                custjerseyother = homeTeamOther_jerseyString;
                custsleevesponsor = homeTeamSleveSponsorString;
                custjerseylogo = homeTeamJerseyLogoString;
                stadLevel = homeTeamStadLevel;
                players.numPlayers = homeTeamPlayers.numPlayers;
                // Sizes the array from numPlayers rather than from the source array, so a source
                // array shorter than numPlayers raises IndexOutOfRangeException in the copy loop.
                players.players = new playerData[players.numPlayers];
                for (int a = 0; a < players.numPlayers; a++) {
                    players.players[a] = homeTeamPlayers.players[a];
                }
              }
            // Away pass: mirrors the home branch field for field, using the awayTeam parameters.
            if (i == 1) {
                teamID = awayteamID;
                homeAway = "away";
                coachID = awayTeamCoachID;
                coachFirstName = awayTeamCoachFirstName;
                coachLastName = awayTeamCoachLastName;
                city = awayTeamCity;
                teamname = awayTeamName;
                captainID = awayTeamCaptainID;
                jerseyString = awayTeamJerseyString;
                shortsString = awayTeamShortsString;
                socksString = awayTeamSocksString;
                colarString = awayTeamColarString;
                slevesString = awayTeamSlevesString;
                jerseyNumberString = awayTeamJerseyNumberString;
                custwaisttrimString = awayTeamcustwaisttrimString;
                custsponsorfrontString = awayTeamcustsponsorfrontString;
                custsponsorlowbackString = awayTeamcustsponsorlowbackString;
                custsponsorupperbackString = awayTeamcustsponsorupperbackString;
                custsponsorshortsString = awayTeamcustsponsorshortsString;
                flagString = awayTeamFlagString;
                flagFileString = awayTeamFlagFileString;
                team_logo_file = away_team_logo_file;
                custjerseyother = awayTeamOther_jerseyString;
                custsleevesponsor = awayTeamSleveSponsorString;
                custjerseylogo = awayTeamJerseyLogoString;
                stadLevel = awayTeamStadLevel;
                players.numPlayers = awayTeamPlayers.numPlayers;
                // As on the home pass, the length comes from awayTeamPlayers.numPlayers, and rows
                // are written only for indexes below that count.
                players.players = new playerData[players.numPlayers];
                for (int a = 0; a < players.numPlayers; a++) {
                    players.players[a] = awayTeamPlayers.players[a];
                }
            }


            // Emits one row per player. playernum and jerseynum are both h + 1, and teamnum and
            // jerseyid are both i + 1. For example, the third away player gets playernum 3,
            // teamnum 2, jerseyid 2 and jerseynum 3. A team with numPlayers of 0 adds no rows.
            for (int h = 0; h < players.numPlayers; h++) {
                // Clears the row, because theLineToAdd still holds the previous row or the header.
                theLineToAdd = string.Empty;
                // playernum
                theLineToAdd = theLineToAdd + (h + 1).ToString() + ",";
                // teamnum
                theLineToAdd = theLineToAdd + (i + 1).ToString() + ",";
                // teamid
                theLineToAdd = theLineToAdd + teamID.ToString() + ",";
                // winnerifdrawteamid
                theLineToAdd = theLineToAdd + winnerIfDrawID.ToString() + ",";
                // homeaway
                theLineToAdd = theLineToAdd + homeAway + ",";
                // matchtype
                theLineToAdd = theLineToAdd + myleaguematchtype + ",";
                // coachsurname
                theLineToAdd = theLineToAdd + coachLastName + ",";
                // coachfirstname
                theLineToAdd = theLineToAdd + coachFirstName + ",";
                // jerseyid
                theLineToAdd = theLineToAdd + (i + 1).ToString() + ",";
                // teamcity
                theLineToAdd = theLineToAdd + city + ",";
                // teamname
                theLineToAdd = theLineToAdd + teamname + ",";
                // stadiumid
                theLineToAdd = theLineToAdd + stadiumid.ToString() + ",";
                // stadlevel
                theLineToAdd = theLineToAdd + stadLevel.ToString() + ",";
                // logoid
                theLineToAdd = theLineToAdd + logoid.ToString() + ",";
                // captainid
                theLineToAdd = theLineToAdd + captainID.ToString() + ",";
                // playerid
                theLineToAdd = theLineToAdd + players.players[h].ID.ToString() + ",";
                // jerseynum
                theLineToAdd = theLineToAdd + (h + 1).ToString() + ",";
                // surname
                theLineToAdd = theLineToAdd + players.players[h].lastname + ",";
                // firstname
                theLineToAdd = theLineToAdd + players.players[h].firstname + ",";
                // appearance
                theLineToAdd = theLineToAdd + getEngineAppearanceString(players.players[h]) + ",";
                // playertype
                theLineToAdd = theLineToAdd + "none" + ",";
                // prefposition
                theLineToAdd = theLineToAdd + players.players[h].prefposID.ToString() + ",";
                // age
                theLineToAdd = theLineToAdd + players.players[h].attributes.age.ToString() + ",";
                // height
                theLineToAdd = theLineToAdd + players.players[h].attributes.height.ToString("F0") + ",";
                // width
                theLineToAdd = theLineToAdd + "50" + ",";
                // weight
                theLineToAdd = theLineToAdd + players.players[h].attributes.weight.ToString("F0") + ",";
                // speed
                theLineToAdd = theLineToAdd + players.players[h].attributes.speed.ToString("F2") + ",";
                // acceleration
                theLineToAdd = theLineToAdd + players.players[h].attributes.acceleration.ToString("F2") + ",";
                // awareness
                theLineToAdd = theLineToAdd + players.players[h].attributes.awareness.ToString("F2") + ",";
                // discipline
                theLineToAdd = theLineToAdd + players.players[h].attributes.discipline.ToString("F2") + ",";
                //  fitness
                theLineToAdd = theLineToAdd + players.players[h].attributes.fitness.ToString("F2") + ",";
                //  tackling
                theLineToAdd = theLineToAdd + players.players[h].attributes.tackling.ToString("F2") + ",";
                //  agility
                theLineToAdd = theLineToAdd + players.players[h].attributes.agility.ToString("F2") + ",";
                //  elusiveness
                theLineToAdd = theLineToAdd + players.players[h].attributes.elusiveness.ToString("F2") + ",";
                //  fend
                theLineToAdd = theLineToAdd + players.players[h].attributes.fend.ToString("F2") + ",";
                //  breaktackle
                theLineToAdd = theLineToAdd + players.players[h].attributes.breaktackle.ToString("F2") + ",";
                //  strength
                theLineToAdd = theLineToAdd + players.players[h].attributes.strength.ToString("F2") + ",";
                //  handling
                theLineToAdd = theLineToAdd + players.players[h].attributes.handling.ToString("F2") + ",";
                //  highball
                theLineToAdd = theLineToAdd + players.players[h].attributes.highball.ToString("F2") + ",";
                //  lineoutjumping
                theLineToAdd = theLineToAdd + players.players[h].attributes.lineoutjumping.ToString("F2") + ",";
                //  lineoutthrow
                theLineToAdd = theLineToAdd + players.players[h].attributes.lineoutthrow.ToString("F2") + ",";
                //  rucking
                theLineToAdd = theLineToAdd + players.players[h].attributes.rucking.ToString("F2") + ",";
                //  scrummaging
                theLineToAdd = theLineToAdd + players.players[h].attributes.scrummaging.ToString("F2") + ",";
                //  form
                theLineToAdd = theLineToAdd + players.players[h].attributes.form.ToString("F2") + ",";
                //  passing
                theLineToAdd = theLineToAdd + players.players[h].attributes.passing.ToString("F2") + ",";
                //  kicking
                theLineToAdd = theLineToAdd + players.players[h].attributes.kicking.ToString("F2") + ",";
                //  goalkicking
                theLineToAdd = theLineToAdd + players.players[h].attributes.goalkicking.ToString("F2") + ",";
                //  finesse
                theLineToAdd = theLineToAdd + players.players[h].attributes.finesse.ToString("F2") + ",";
                //  injury
                theLineToAdd = theLineToAdd + players.players[h].attributes.injury.ToString("F2") + ",";
                //  offloads
                theLineToAdd = theLineToAdd + players.players[h].attributes.offloads.ToString("F2") + ",";
                //  bodyfat
                theLineToAdd = theLineToAdd + players.players[h].attributes.bodyfat.ToString("F2") + ",";
                //  leadership
                theLineToAdd = theLineToAdd + players.players[h].attributes.leadership.ToString("F2") + ",";
                //user
                theLineToAdd = theLineToAdd + "none" + ",";
                // trycelebration
                theLineToAdd = theLineToAdd + players.players[h].trycelebration.ToString() + ",";
                // coachid
                theLineToAdd = theLineToAdd + coachID.ToString() + ",";
                // matchid
                theLineToAdd = theLineToAdd + matchID.ToString() + ",";
                // custflag
                theLineToAdd = theLineToAdd + flagString + ",";
                // custflagfile
                theLineToAdd = theLineToAdd + flagFileString + ",";
                // custjersey
                theLineToAdd = theLineToAdd + jerseyString + ",";
                // custshorts
                theLineToAdd = theLineToAdd + shortsString + ",";
                // custsocks
                theLineToAdd = theLineToAdd + socksString + ",";
                // custcolar
                theLineToAdd = theLineToAdd + colarString + ",";
                // custsleves
                theLineToAdd = theLineToAdd + slevesString + ",";
                // custjerseynumber
                theLineToAdd = theLineToAdd + jerseyNumberString + ",";
                // custwaisttrim
                theLineToAdd = theLineToAdd + custwaisttrimString + ",";
                // custsponsorfront
                theLineToAdd = theLineToAdd + custsponsorfrontString + ",";
                // custsponsorlowback
                theLineToAdd = theLineToAdd + custsponsorlowbackString + ",";
                // custsponsorupperback
                theLineToAdd = theLineToAdd + custsponsorupperbackString + ",";
                // custsponsorshorts
                theLineToAdd = theLineToAdd + custsponsorshortsString + ",";
                // crowd
                theLineToAdd = theLineToAdd + crowd.ToString() + ",";
                // groundcapacity
                theLineToAdd = theLineToAdd + groundcapacity.ToString() + ",";
                // halflength
                theLineToAdd = theLineToAdd + halflength.ToString() + ",";
                // injurieson
                if (injuriesOn) { theLineToAdd = theLineToAdd + "true" + ","; } else { theLineToAdd = theLineToAdd + "false" + ","; }
                // leaguelogostring
                theLineToAdd = theLineToAdd + leaguelogostring + ",";
                // team_logo_file
                theLineToAdd = theLineToAdd + team_logo_file + ",";
                // custjerseyother
                theLineToAdd = theLineToAdd + custjerseyother + ",";
                // custsleevesponsor
                theLineToAdd = theLineToAdd + custsleevesponsor + ",";
                // custjerseylogo
                theLineToAdd = theLineToAdd + custjerseylogo + ",";
                //player_image_file                              
                theLineToAdd = theLineToAdd + players.players[h].player_image_file + ",";
                // kickoffteamid
                theLineToAdd = theLineToAdd + kickoffteamid.ToString();
                // The last field, kickoffteamid, has no trailing comma, so each row ends like the
                // header. The fixed "none" and "50" values sit in the playertype, user and width
                // columns. Heights and weights are formatted with F0 and skill attributes with F2.
                allLinestoWrite.Add(theLineToAdd);
            }
        }


        // The path is ui.currGamePath plus "/engineinput/players.csv". The StreamWriter replaces
        // any players.csv already there, and it throws if the engineinput folder does not exist.
        TextWriter textw3 = new StreamWriter(ui.currGamePath + "/engineinput/players.csv");

        // Writes each entry on its own line, in list order, so the header stays on the first line.
        foreach (string value in allLinestoWrite)
        {
            textw3.WriteLine(value);
        }
        // Closing the writer flushes its buffer and releases the file; until this call the written
        // text may not be on disk.
        textw3.Close();

    }
    /// <summary>
    /// Joins the two IDs with a hyphen, so gameID 12 and matchID 7 give "12-7". The suffix
    /// "liveGameManagerSim" is added only when ui.isLiveGame is true and the caller passes true,
    /// which gives "12-7liveGameManagerSim". Either condition alone leaves the plain form.
    /// </summary>
    private string createUniqueMatchFileString(int gameID, int matchID, bool addLiveGameTextIfLiveGame) {

        string matchFileString = gameID.ToString() + "-" + matchID.ToString();

        // Both conditions must hold, so a live game can still get the plain identifier when the
        // caller passes false.
        if (ui.isLiveGame && addLiveGameTextIfLiveGame) {
            matchFileString += "liveGameManagerSim";
        }

        return matchFileString;


    }


    /// <summary>
    /// Writes the identifier from createUniqueMatchFileString as the only line of fileID.txt in the
    /// current game's engineinput folder. The arguments have the same meaning as in that method.
    /// </summary>
    private void createFileIDTextFile(int gameID, int matchID, bool addLiveGameTextIfLiveGame) {

        List<string> allLinestoWrite = new List<string>();
        string theLineToAdd = string.Empty;

        // Building the identifier through the shared method keeps this file's content in the same
        // format as any other use of createUniqueMatchFileString.
        theLineToAdd = createUniqueMatchFileString(gameID, matchID, addLiveGameTextIfLiveGame);


        allLinestoWrite.Add(theLineToAdd);




        // Uses ui.currGamePath, the same folder as players.csv, and overwrites any existing
        // fileID.txt.
        TextWriter textw3 = new StreamWriter(ui.currGamePath + "/engineinput/fileID.txt");

        foreach (string value in allLinestoWrite) {
            textw3.WriteLine(value);
        }
        textw3.Close();

    }

    /// <summary>
    /// Writes textToAdd as a single line to gamepath.txt. The base folder comes from the caller's
    /// gamepath argument rather than ui.currGamePath, so it can target a game folder other than the
    /// current one.
    /// </summary>
    private void createGamePathTextFile(string gamepath, string textToAdd) {

        List<string> allLinestoWrite = new List<string>();
        string theLineToAdd = string.Empty;
        theLineToAdd = textToAdd;

        allLinestoWrite.Add(theLineToAdd);

        // A "/engineinput/" subfolder is added to the given path, so gamepath must not end with a
        // separator if a doubled slash is to be avoided, and the subfolder must already exist.
        TextWriter textw3 = new StreamWriter(gamepath + "/engineinput/gamepath.txt");

        foreach (string value in allLinestoWrite) {
            textw3.WriteLine(value);
        }
        textw3.Close();

    }


    /// <summary>
    /// Writes the user's team ID as a single decimal line to userTeamID.txt in the internetinit
    /// input folder under ui.custDataPath.
    /// </summary>
    private void createUserTeamIDTextFile(int userTeamID) {

        List<string> allLinestoWrite = new List<string>();
        string theLineToAdd = string.Empty;

        theLineToAdd = userTeamID.ToString();
        allLinestoWrite.Add(theLineToAdd);

        // The literal is appended straight onto ui.custDataPath with no separator, so that path
        // must already end with one. The folder differs from the engineinput folder used by the
        // other writers here.
        TextWriter textw3 = new StreamWriter(ui.custDataPath + "engine/csvinput/internetinit/userTeamID.txt");

        foreach (string value in allLinestoWrite) {
            textw3.WriteLine(value);
        }
        textw3.Close();

    }

    /// <summary>
    /// Writes the given string, unchanged, as the fileID line, rather than building one from game
    /// and match IDs as createFileIDTextFile does.
    /// </summary>
    private void createFileIDTextFileForLoadedFromFileGame(string forcedUniqueFileString) {

        List<string> allLinestoWrite = new List<string>();
        string theLineToAdd = string.Empty;

        // No format is enforced, so whatever the caller passes, including an empty string, becomes
        // the file's only line.
        theLineToAdd = forcedUniqueFileString;


        allLinestoWrite.Add(theLineToAdd);




        // This fileID.txt lives under ui.custDataPath in the internetinit folder, not under
        // ui.currGamePath/engineinput, so it neither replaces nor is replaced by the file
        // createFileIDTextFile writes.
        TextWriter textw3 = new StreamWriter(ui.custDataPath + "engine/csvinput/internetinit/fileID.txt");

        foreach (string value in allLinestoWrite) {
            textw3.WriteLine(value);
        }
        // The single line reaches disk once the writer is closed.
        textw3.Close();

    }
}
