/*
 * Builds a replacement surname for a given one in two stages that always run in the same order.
 * First, a database pass ranks stored surnames that share the input's first character by edit
 * distance. Second, an exact-match lookup table overrides that pick whenever the input is one of
 * its keys. escapeSqlLiteral serves the first stage by quoting the letter and country before they
 * are pasted into the query text. The database is reached through ui.dbnames, which the method
 * reads but never changes. All other state is local: bestdist and bestresult carry the ranking
 * across rows, and newname carries the result through the table to a final character cleanup.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Linq;
using Ionic.Zip;
using System.Xml.Serialization;
using System;

public partial class uiMainLoop : MonoBehaviour
{



 /// <summary>
 /// Proposes a surname near currname. It searches the surname rows that start with the same first
 /// character, and only the rows for country when forcefromcountry is true. From these it takes the
 /// one whose CalcLevenshteinDistance from currname is the smallest value strictly above
 /// min_LevenshteinDistance. A fixed table then replaces that pick for listed names, whatever their
 /// distance or country. Commas and straight apostrophes are cleaned last. When no row qualifies
 /// and no entry matches, currname itself comes back, cleaned. One database query is issued per
 /// call.
 /// </summary>
 string getSimilarLastName(string currname, int min_LevenshteinDistance, string country, bool forcefromcountry)
	{


		//get the first letter of that surname
		string newname = currname;
		// Starting from the input means an empty result set, or one in which no row clears the
		// minimum distance, yields currname rather than an empty or null name.
		string bestresult = currname;
		// currname must be non-null and at least one character long. A null fails on ToCharArray,
		// and an empty string throws here because one character is requested from an empty array.
		// Only the first UTF-16 code unit is taken, so a name opening with a precomposed Á
		// searches under Á and not under A.
		string firstletter = new string(currname.ToCharArray(), 0, 1); ;

		//now get a list of surnames which all begin with this letter
		string sqlquery = @"SELECT name FROM countrysurnames WHERE name LIKE '" + escapeSqlLiteral(firstletter) + "%';";
		//but if we have a country, then we should forcefully select from a list of surnames in that country!
		if (forcefromcountry) { sqlquery = @"SELECT name FROM countrysurnames WHERE country = '" + escapeSqlLiteral(country) + "' AND name LIKE '" + escapeSqlLiteral(firstletter) + "%';"; }
		// The empty list allocated here is never filled. The assignment after the query replaces
		// this reference with the list BasicQueryReturnArrayList returns, and only that returned
		// list is read by the Count check and the loop.
		ArrayList results = new ArrayList();
		// Both query forms select only the name column, which is why each row is read at index 0
		// below. The LIKE prefix keeps names that begin with firstletter; whether that comparison
		// ignores case is up to the database. country is read only when forcefromcountry is true.
		// In that case a country with no names under this letter returns no rows, so the input
		// comes back unchanged unless the table has it. The query runs on every call, even for
		// names the table is about to replace.
		results = ui.dbnames.BasicQueryReturnArrayList(sqlquery);

		// mindist holds the distance of the row being examined, not a running minimum; the best
		// distance so far lives in bestdist. Its starting 0 is overwritten before it is ever
		// compared.
		int mindist = 0;
		// The starting value sits far above any distance two surnames can have. The first row that
		// clears the minimum therefore always takes the lead, and after that only strictly smaller
		// distances replace it.
		int bestdist = 1000000;
		// With no rows the loop is skipped, and bestresult, still equal to currname, carries
		// through to the table.
		if (results.Count > 0)
		{

			//calc diff with each result
			for (int i = 0; i < results.Count; i++)
			{
				// As with results, the list created here is dropped at once. The cast below points
				// result at the row object already held in results, so result[0] reads the query's
				// own row rather than anything built here.
				ArrayList result = new ArrayList();
				// Rows are expected as ArrayLists with the name in column 0. A row of any other
				// type throws InvalidCastException here instead of being skipped, and that ends
				// the whole call.
				result = (ArrayList)results[i];
				// The column value is turned into text with ToString, so a non-string column is
				// compared as its text form. A null in column 0 throws here.
				newname = result[0].ToString();

                // The distance is taken against the whole currname, spaces, hyphens and particles
                // included. An input like van der Walt is compared as one string with every row,
                // not word by word.
                mindist = CalcLevenshteinDistance(currname, newname);
				//store the one with the smallest distance
				if ((mindist < bestdist) && (mindist > min_LevenshteinDistance))
				{
					// A row is kept only when its distance is strictly greater than
					// min_LevenshteinDistance and strictly less than bestdist. Example with
					// currname Smith and a minimum of 1: rows Smyth, Smythe and Smithers at
					// distances 1, 2 and 3 give Smythe. Smyth fails because 1 does not clear the
					// minimum, and Smithers fails because 3 cannot beat 2. On equal distances the
					// earlier row stays, so ties go to whichever row the database returns first,
					// and that order is not set by the query. With a minimum of 0 or more, a row
					// identical to currname, at distance 0, never wins; a negative minimum lets it
					// through.
					bestdist = mindist;
					// Only rows that pass both tests reach this assignment, so bestresult and
					// bestdist always change together. Once a row is accepted, a later row can
					// displace it only by scoring strictly lower while still staying above the
					// minimum.
					bestresult = newname;
				}
			}
		}

		// newname doubled as the loop's row variable, and at this point it holds the last row
		// read, not the closest. This assignment hands the closest qualifying name, or currname
		// when nothing qualified, to the table and cleanup below. Without it the method would
		// return whichever row the query happened to list last, whatever its distance.
		newname = bestresult;
		//hard set list of names that can't go wrong
		if (currname == "Yamada") { newname = "Yamazaki"; }
		// Entries are not in alphabetical order; these Z names and the lowercase de, du and van
		// names sit ahead of the A block. Position only changes the outcome for a name listed more
		// than once.
		if (currname == "Zandberg") { newname = "Zandler"; }
		// Each entry is its own if statement, with no else and no return. Every comparison in the
		// table therefore runs on every call, even after an earlier entry has matched. The table
		// costs the same for any input, and its length alone sets that cost.
		if (currname == "Zas") { newname = "Zeb"; }
		// Matching is exact and case-sensitive, so this key fires only for the lowercase aso. An
		// input of Aso skips it and keeps the database choice. The lowercase alo entry further
		// down behaves the same way.
		if (currname == "aso") { newname = "Asio"; }
		// The value keeps the lowercase particle exactly as written. Keys that begin with a
		// lowercase letter are reached only by input in that same case. Their values come back
		// with that case untouched, since the cleanup changes only commas and straight
		// apostrophes.
		if (currname == "de Allende") { newname = "de Allen"; }
		// de Jager and De Jager are separate keys with unrelated values: this one gives de Jaguar,
		// while the capitalised entry in the D block gives Da Gegar. Jager on its own, without a
		// particle, has a third entry in the J block that gives Jaguar.
		if (currname == "de Jager") { newname = "de Jaguar"; }
		// The same split holds here. Lowercase de Klerk returns de Clark, capitalised De Klerk
		// returns Da Klock from the D block, and any other spelling falls back to the database
		// pick.
		if (currname == "de Klerk") { newname = "de Clark"; }
		// de Wet and de Wit differ by one letter and are still distinct keys, giving de Witt and
		// de Wyatt. The capitalised De Wet has its own entry later that gives Da Huet. There is no
		// capitalised De Wit entry, so that spelling keeps the database result.
		if (currname == "de Wet") { newname = "de Witt"; }
		if (currname == "de Wit") { newname = "de Wyatt"; }
		// For these particle names the query still runs, under the lowercase first character that
		// firstletter copies from the input. Whatever it finds is discarded here, because a
		// matching key always replaces newname.
		if (currname == "de la Fuente") { newname = "de la France"; }
		// du Plessis with a space and Du-Plessis with a hyphen, in the D block, are different
		// strings, so each has its own value: du Prito here and De Plusses there. The same holds
		// for du Preez and Du-Preez.
		if (currname == "du Plessis") { newname = "du Prito"; }
		if (currname == "du Preez") { newname = "du Pari"; }
		// The capitalised Du Toit is a separate entry further down that returns De Tauit. The case
		// of the particle alone decides between du Tort and De Tauit.
		if (currname == "du Toit") { newname = "du Tort"; }
		// van Dyk has no capitalised twin in the table. Van Dyk is therefore caught by no entry
		// and keeps whatever the database search under V produced, cleaned.
		if (currname == "van Dyk") { newname = "van Deek"; }
		if (currname == "van Heerden") { newname = "van Henry"; }
		// van Rooyen gives van Ryan, while the capitalised Van Rooyen near the end of the table
		// gives Van Roy. The same lowercase and capitalised pairing recurs for van Vuuren and van
		// Wyk, with unrelated values on the two sides.
		if (currname == "van Rooyen") { newname = "van Ryan"; }
		if (currname == "van Staden") { newname = "van Snyman"; }
		if (currname == "van Vuuren") { newname = "van Venter"; }
		if (currname == "van Wyk") { newname = "van Wynne"; }
		if (currname == "van Zyl") { newname = "van Zant"; }
		// A value may rewrite the particles as well as the surname: here den becomes der. Nothing
		// ties a value's structure to its key's structure. The word count, particles and hyphens
		// of the result are whatever the entry lists.
		if (currname == "van den Heever") { newname = "van der Hooven"; }
		if (currname == "van der Merwe") { newname = "van der Marco"; }
		if (currname == "van der Walt") { newname = "van der Wit"; }

		// The key keeps its accent, so only Álvarez spelled with that same character matches, and
		// Alvarez is left to the database search. The value drops the accent. The returned name
		// therefore starts with a different character from the one the query searched under.
		if (currname == "Álvarez") { newname = "Alvin"; }
		// The first run of A keys starts here, and a second run begins at Ackermann further down.
		// The two runs share no key, so each listed A name is decided by a single entry. The split
		// in the listing has no effect on results.
		if (currname == "Abel") { newname = "Aben"; }
		if (currname == "Adendorff") { newname = "Abenoff"; }
		if (currname == "Adriaanse") { newname = "Adriana"; }
		if (currname == "Agaba") { newname = "Aganabu"; }
		// Keys can contain spaces, and this value keeps the two-word shape. The space survives the
		// cleanup, because only commas and straight apostrophes are altered there.
		if (currname == "Ai Valu") { newname = "Ae Vulu"; }
		if (currname == "Ainley") { newname = "Ainscoe"; }
		// Ainsley here and Atkinson further down both return Ashley, while Ashley's own entry
		// returns Adams. Ashley is therefore a possible output for two other inputs but never for
		// Ashley itself, and Adams in turn maps to Adens.
		if (currname == "Ainsley") { newname = "Ashley"; }
		if (currname == "Alaalatoa") { newname = "Akaaltea"; }
		if (currname == "Alaimalo") { newname = "Alamelo"; }
		if (currname == "Alemanno") { newname = "Alemaro"; }
		if (currname == "Alexander") { newname = "Alexis"; }
		if (currname == "Allardice") { newname = "Altodace"; }
		if (currname == "Am") { newname = "Ann"; }
		if (currname == "Apisai") { newname = "Alipisi"; }
		// Worked trace of a chain: April returns Arnold here. Arnold has its own entry returning
		// Armand, and Armand has one returning Arnund. Neither applies, because currname is still
		// April when those lines are tested, so April ends at Arnold.
		if (currname == "April") { newname = "Arnold"; }
		if (currname == "Ardron") { newname = "Ardern"; }
		// Armstrong gives Arrkenell, and Ackermann in the second A run gives Arkenell. The two
		// values differ only by one r, so two different inputs produce near-identical but distinct
		// results.
		if (currname == "Armstrong") { newname = "Arrkenell"; }
		if (currname == "Arregui") { newname = "Arapui"; }
		if (currname == "Asahara") { newname = "Asanga"; }
		if (currname == "Augustus") { newname = "Augento"; }
		if (currname == "Aumua") { newname = "Armuta"; }
		if (currname == "Ackermann") { newname = "Arkenell"; }
		if (currname == "Adams") { newname = "Adens"; }
		if (currname == "Addison") { newname = "Adhisurn"; }
		if (currname == "Adeolokun") { newname = "Adailukom"; }
		if (currname == "Afamasaga") { newname = "Afemesger"; }
		if (currname == "Afoa") { newname = "Aloaf"; }
		if (currname == "Agulla") { newname = "Agellie"; }
		// Hyphenated keys compare the hyphen as an ordinary character. Ah-Nau and Ah-You are
		// separate entries, and input written without the hyphen, or with a space in its place,
		// matches neither.
		if (currname == "Ah-Nau") { newname = "Ag-Nor"; }
		if (currname == "Ah-You") { newname = "Ag-Hur"; }
		if (currname == "Aki") { newname = "Auckee"; }
		// The mark inside this key is not the straight apostrophe, so only input carrying that
		// same character matches. The value uses a straight apostrophe, which the cleanup turns
		// into a backtick, returning Aleni`Ugessa.
		if (currname == "Alainuʻuese") { newname = "Aleni'Ugessa"; }
		// Allan and Allen differ by one vowel and are separate keys with separate values. Exact
		// matching gives no slack for variant spellings, so Alan with one l matches neither entry.
		if (currname == "Allan") { newname = "Allnem"; }
		if (currname == "Allen") { newname = "Allnan"; }
		if (currname == "Allison") { newname = "Aphlissun"; }
		if (currname == "Allman") { newname = "Allurman"; }
		if (currname == "alo") { newname = "Alur"; }
		if (currname == "Alofa") { newname = "Almufe"; }
		if (currname == "Amos") { newname = "Alnes"; }
		// Andrew and Andrews are distinct keys. The plural does not fall back to the singular's
		// value: it has its own value, Armatage, which differs from Armatige by one letter.
		if (currname == "Andrew") { newname = "Armatige"; }
		if (currname == "Andrews") { newname = "Armatage"; }
		if (currname == "Annet") { newname = "Almmute"; }
		if (currname == "Anscombe") { newname = "Arnesclumb"; }
		if (currname == "Archer") { newname = "Arcknull"; }
		if (currname == "Arhip") { newname = "Arslip"; }
		if (currname == "Armand") { newname = "Arnund"; }
		if (currname == "Armitage") { newname = "Arnulds"; }
		if (currname == "Arnold") { newname = "Armand"; }
		if (currname == "Arr") { newname = "Arrks"; }
		if (currname == "Ashe") { newname = "Ashoe"; }
		if (currname == "Ashley") { newname = "Adams"; }
		if (currname == "Asquith") { newname = "Asquick"; }
		if (currname == "Atkins") { newname = "Altkuns"; }
		if (currname == "Atkinson") { newname = "Ashley"; }
		if (currname == "Attwood") { newname = "Artward"; }
		if (currname == "Aulika") { newname = "Auleiki"; }
		if (currname == "Auterac") { newname = "Autermac"; }
		if (currname == "Azzolini") { newname = "Avvoluni"; }
		// The B names start here and, like the A names, are listed in two runs separated by a
		// blank line. No key appears in both runs, so the order of the B entries does not affect
		// any result.
		if (currname == "Barrett") { newname = "Barnett"; }
		if (currname == "Beale") { newname = "Bean"; }
		// The whole hyphenated string is one key, and the value replaces both halves at once.
		// Bedwell alone or Curtis alone matches nothing here.
		if (currname == "Bedwell-Curtis") { newname = "Baldwin-Carter"; }
		if (currname == "Bertranou") { newname = "Brittaney"; }
		if (currname == "Bholi") { newname = "Bowl"; }
		// Keys may span several words, but only the whole string is compared. Bill Williams is
		// caught here, while an input of just Williams reaches its own entry further down. A key
		// never matches part of a longer name.
		if (currname == "Bill Williams") { newname = "Bob Willis"; }
		// Bird and Birt are one letter apart. Table values are returned as they are, even when a
		// caller's min_LevenshteinDistance would have rejected the same name from the database.
		// Callers cannot rely on the minimum for listed names.
		if (currname == "Bird") { newname = "Birt"; }
		if (currname == "Blackadder") { newname = "Blacksmith"; }
		if (currname == "Blackwell") { newname = "Blackheart"; }
		if (currname == "Blewett") { newname = "Blowers"; }
		// Blyth returns Byrne, which is itself a key later in the B block mapping to Byranes. A
		// caller passing Blyth gets Byrne; only an input of Byrne gets Byranes.
		if (currname == "Blyth") { newname = "Byrne"; }
		if (currname == "Boffelli") { newname = "Bottali"; }
		if (currname == "Bonilla") { newname = "Bonito"; }
		if (currname == "Booth") { newname = "Boone"; }
		if (currname == "Boshoff") { newname = "Bustoss"; }
		if (currname == "Botta") { newname = "Bootha"; }
		if (currname == "Brarda") { newname = "Biradi"; }
		if (currname == "Bregvadze") { newname = "Breverace"; }
		if (currname == "Bridge") { newname = "Budge"; }
		if (currname == "Brighouse") { newname = "Brigham"; }
		if (currname == "Brink") { newname = "Brent"; }
		if (currname == "Britz") { newname = "Brets"; }
		if (currname == "Brummer") { newname = "Broomer"; }
		if (currname == "Bruni") { newname = "Beroni"; }
		// Buckman returns Buchanan, and Buchanan's own entry in the second B run returns
		// Bukecarnnan. Which of the two a caller sees depends only on the name passed in.
		if (currname == "Buckman") { newname = "Buchanan"; }

		if (currname == "Badiyana") { newname = "Badhiyorna"; }
		if (currname == "Baker") { newname = "Berker"; }
		if (currname == "Baldwin") { newname = "Boldwuns"; }
		if (currname == "Bale") { newname = "Bazel"; }
		if (currname == "Balekile") { newname = "Bazelike"; }
		if (currname == "Ball") { newname = "Belk"; }
		if (currname == "Balmain") { newname = "Belmuin"; }
		if (currname == "Banahan") { newname = "Benhunon"; }
		if (currname == "Banda") { newname = "Bunder"; }
		if (currname == "Banks") { newname = "Benkis"; }
		if (currname == "Barbieri") { newname = "Berberki"; }
		if (currname == "Barbini") { newname = "Barbindi"; }
		if (currname == "Barclay") { newname = "Berclue"; }
		if (currname == "Barrington") { newname = "Borrisons"; }
		if (currname == "Barritt") { newname = "Borris"; }
		if (currname == "Barrow") { newname = "Berrun"; }
		if (currname == "Barry") { newname = "Burrey"; }
		if (currname == "Bassett") { newname = "Besslete"; }
		if (currname == "Basson") { newname = "Bessuns"; }
		if (currname == "Bateman") { newname = "Baitnuns"; }
		if (currname == "Batty") { newname = "Bettley"; }
		if (currname == "Baumann") { newname = "Beunun"; }
		if (currname == "Bealham") { newname = "Beelhern"; }
		if (currname == "Beard") { newname = "Berds"; }
		if (currname == "Beattie") { newname = "Beetlie"; }
		if (currname == "Beaumont") { newname = "Baumint"; }
		if (currname == "Beck") { newname = "Berks"; }
		if (currname == "Beesley") { newname = "Baaslery"; }
		if (currname == "Beirne") { newname = "Barney"; }
		// Table values need not stay close to their keys in length. Bell, four letters, becomes
		// Barrintorn, ten. Nothing in the method checks a value's length or spelling against its
		// key.
		if (currname == "Bell") { newname = "Barrintorn"; }
		if (currname == "Bellini") { newname = "Ballaney"; }
		if (currname == "Bello") { newname = "Balleis"; }
		if (currname == "Benjamin") { newname = "Bennett"; }
		// Benjamin and Bennett are each other's values. A single call applies one side only, so
		// neither name cycles back.
		if (currname == "Bennett") { newname = "Benjamin"; }
		if (currname == "Bent") { newname = "Bennuts"; }
		if (currname == "Benvenuti") { newname = "Bernvarneti"; }
		if (currname == "Berghan") { newname = "Bargin"; }
		// The é in this key is a single character. C# string equality is ordinal, so an input that
		// writes the same accent as a plain e followed by a combining mark is a different string.
		// It does not match, even though it looks the same on screen.
		if (currname == "Bernabé") { newname = "Barnudo"; }
		if (currname == "Best") { newname = "Barst"; }
		if (currname == "Bhtati") { newname = "Bhetti"; }
		if (currname == "Biagi") { newname = "Beggi"; }
		if (currname == "Biggar") { newname = "Burgar"; }
		if (currname == "Bigi") { newname = "Begei"; }
		if (currname == "Bisegni") { newname = "Bisegnel"; }
		if (currname == "Black") { newname = "Blake"; }
		if (currname == "Blade") { newname = "Blunde"; }
		if (currname == "Bleyendaal") { newname = "Bleynarlly"; }
		if (currname == "Blommetijes") { newname = "Blaametiges"; }
		if (currname == "Bock") { newname = "Bruck"; }
		if (currname == "Bodilly") { newname = "Badally"; }
		if (currname == "Boni") { newname = "Burne"; }
		if (currname == "Bordoli") { newname = "Bardalli"; }
		if (currname == "Bosch") { newname = "Busck"; }
		if (currname == "Botha") { newname = "Berthem"; }
		if (currname == "Bothma") { newname = "Batherm"; }
		if (currname == "Bowe") { newname = "Barwe"; }
		if (currname == "Bower") { newname = "Baywar"; }
		// Boyce gives Barcley and Boyde gives Barclay, two values one letter apart. Barclay is
		// also a key, mapping to Berclue, and Bradbury on a later line returns Boyde. Every call
		// still stops after the entry for its own input.
		if (currname == "Boyce") { newname = "Barcley"; }
		if (currname == "Boyde") { newname = "Barclay"; }
		if (currname == "Bradbury") { newname = "Boyde"; }
		if (currname == "Brady") { newname = "Braudley"; }
		if (currname == "Braley") { newname = "Braulley"; }
		// Values come back with their inner capitals intact. BrendurnKemp keeps its capital K,
		// because the cleanup does not touch letter case.
		if (currname == "Bredenkamp") { newname = "BrendurnKemp"; }
		if (currname == "Brennan") { newname = "Brannurns"; }
		if (currname == "Bresler") { newname = "Braslawer"; }
		if (currname == "Brew") { newname = "Braues"; }
		if (currname == "Brex") { newname = "Brazes"; }
		// Brits here and Britz in the first B run are one letter apart and are separate keys. They
		// return Brettis and Brets.
		if (currname == "Brits") { newname = "Brettis"; }
		if (currname == "Bronzini") { newname = "Braznazie"; }
		if (currname == "Brookes") { newname = "Bruckes"; }
		// The two words must match exactly, including the single space between them. Two spaces,
		// or a leading or trailing space in the input, would miss this entry.
		if (currname == "Brophy Clews") { newname = "Brephy Clars"; }
		// Brown and Browne are separate keys, and their values mirror the difference: Braun and
		// Braune.
		if (currname == "Brown") { newname = "Braun"; }
		if (currname == "Browne") { newname = "Braune"; }
		if (currname == "Bryce") { newname = "Broyces"; }
		if (currname == "Buchanan") { newname = "Bukecarnnan"; }
		if (currname == "Buckley") { newname = "Borklary"; }
		if (currname == "Budd") { newname = "Berrd"; }
		if (currname == "Bulbring") { newname = "Balbrung"; }
		if (currname == "Buondonno") { newname = "Baundanner"; }
		if (currname == "Burger") { newname = "Bargen"; }
		if (currname == "Burleigh") { newname = "Balleigh"; }
		if (currname == "Burns") { newname = "Barnes"; }
		if (currname == "Burrell") { newname = "Barrowell"; }
		if (currname == "Burrows") { newname = "Barrecks"; }
		if (currname == "Busby") { newname = "Besbei"; }
		if (currname == "Butler") { newname = "Butlin"; }
		if (currname == "Byrne") { newname = "Byranes"; }
		if (currname == "Cameron") { newname = "Camordi"; }
		if (currname == "Cancelliere") { newname = "Camalari"; }
		if (currname == "Cane") { newname = "Candy"; }
		// Carr and Carter, on the next line, map to each other. Carr gives Carter and Carter gives
		// Carr, so feeding a result back into the method returns the original name.
		if (currname == "Carr") { newname = "Carter"; }
		if (currname == "Carter") { newname = "Carr"; }
		if (currname == "Chaparro") { newname = "Ciprano"; }
		// Charles gives Christie, and Christie's entry on the next line gives Charlie, not
		// Charles. These two therefore do not form a pair: feeding the output back in moves on to
		// Charlie.
		if (currname == "Charles") { newname = "Christie"; }
		if (currname == "Christie") { newname = "Charlie"; }
		// This is one link in a longer chain. Cooper gives Collins, Collins gives Coles, Coles
		// gives Coleman and Coleman gives Cliffmund. Each call advances one link, so repeated
		// calls on each result would walk the chain one name at a time.
		if (currname == "Coles") { newname = "Coleman"; }
		if (currname == "Coltman") { newname = "Cotter"; }
		if (currname == "Combrinck") { newname = "Combria"; }
		if (currname == "Cottrell") { newname = "Cotter"; }
		if (currname == "Cowley-Tuioti") { newname = "Carter-Tuiola"; }
		if (currname == "Creevy") { newname = "Cready"; }
		if (currname == "Crockett") { newname = "Crocker"; }
		// Cronjé ends with an accented letter and is compared ordinally, so only that exact
		// character sequence matches. Cronje without the accent has no entry and keeps the
		// database pick.
		if (currname == "Cronjé") { newname = "Conner"; }
		if (currname == "Crotty") { newname = "Cotter"; }
		if (currname == "Cubelli") { newname = "Cuprella"; }
		if (currname == "Cusack") { newname = "Custer"; }
		if (currname == "Cairns") { newname = "Ceirnes"; }
		if (currname == "Campagnaro") { newname = "Cempergnero"; }
		if (currname == "Canna") { newname = "Cenner"; }
		if (currname == "Cannon") { newname = "Cennan"; }
		if (currname == "Carbery") { newname = "Cerbary"; }
		// Care and Carey are distinct keys on neighbouring lines, giving Connors and Curreys. A
		// single extra letter in the input selects a different entry.
		if (currname == "Care") { newname = "Connors"; }
		if (currname == "Carey") { newname = "Curreys"; }
		if (currname == "Carmicheal") { newname = "Cermaceli"; }
		if (currname == "Carty") { newname = "Cerktay"; }
		if (currname == "Casey") { newname = "Casserly"; }
		if (currname == "Cassiem") { newname = "Cesselm"; }
		if (currname == "Castello") { newname = "Cesteller"; }
		if (currname == "Catchpole") { newname = "Carktpule"; }
		if (currname == "Catrakilis") { newname = "Certrellis"; }
		if (currname == "Catt") { newname = "Cett"; }
		if (currname == "Caulfield") { newname = "Coalflats"; }
		if (currname == "Cave") { newname = "Cerve"; }
		if (currname == "Cavubati") { newname = "Caverbate"; }
		if (currname == "Charnley") { newname = "Churnlarey"; }
		if (currname == "Charteris") { newname = "Chertris"; }
		if (currname == "Chawatama") { newname = "Chiwwatmer"; }
		if (currname == "Chick") { newname = "Chec"; }
		if (currname == "Chisholm") { newname = "Chelslim"; }
		if (currname == "Chistolini") { newname = "Chrestoli"; }
		if (currname == "Chudley") { newname = "Chadlery"; }
		if (currname == "Cilliers") { newname = "Cellers"; }
		if (currname == "Cipriani") { newname = "Ceproani"; }
		if (currname == "Civetta") { newname = "Cevetter"; }
		if (currname == "Clare") { newname = "Clure"; }
		if (currname == "Clark") { newname = "Clerks"; }
		if (currname == "Clarke") { newname = "Clerkes"; }
		if (currname == "Cliff") { newname = "Cleffes"; }
		if (currname == "Clifford") { newname = "Clauwfard"; }
		if (currname == "Cochrane") { newname = "Cecronne"; }
		if (currname == "Coetzee") { newname = "Caetzer"; }
		if (currname == "Cokanasiga") { newname = "Cerkansignia"; }
		// Cole gives Clifford, and Clifford, a key a few lines above, gives Clauwfard. Whether a
		// value is listed as a key earlier or later makes no difference, since matching looks only
		// at currname.
		if (currname == "Cole") { newname = "Clifford"; }
		if (currname == "Coleman") { newname = "Cliffmund"; }
		if (currname == "Collier") { newname = "Calliars"; }
		if (currname == "Collins") { newname = "Coles"; }
		if (currname == "Coman") { newname = "Cormun"; }
		if (currname == "Conan") { newname = "Canern"; }
		if (currname == "Conbeer") { newname = "Cernbar"; }
		if (currname == "Condy") { newname = "Cander"; }
		if (currname == "Conlan") { newname = "Cernlun"; }
		if (currname == "Connolly") { newname = "Cammelly"; }
		if (currname == "Conway") { newname = "Camwal"; }
		if (currname == "Cook") { newname = "Cokers"; }
		if (currname == "Cooney") { newname = "Coolnaly"; }
		if (currname == "Cooper") { newname = "Collins"; }
		if (currname == "Cooper-Woolley") { newname = "Collin-Woode"; }
		if (currname == "Copeland") { newname = "Caperlunds"; }
		if (currname == "Cowan") { newname = "Cawnun"; }
		if (currname == "Cowan-Dickie") { newname = "Cownun-Lucky"; }
		if (currname == "Cox") { newname = "Cex"; }
		if (currname == "Cracknell") { newname = "Crecknull"; }
		if (currname == "Craig") { newname = "Casper"; }
		if (currname == "Croft") { newname = "Crufte"; }
		if (currname == "Cronin") { newname = "Crunan"; }
		if (currname == "Crosbie") { newname = "Cruzebary"; }
		if (currname == "Cruse") { newname = "Cruzer"; }
		if (currname == "Cudd") { newname = "Curd"; }
		if (currname == "Cully") { newname = "Calley"; }
		if (currname == "Cummings") { newname = "Carmingly"; }
		if (currname == "Curry") { newname = "Cerrys"; }
		if (currname == "Cuthbert") { newname = "Certhbarm"; }

		// The D names start here and again run in two sequences. The capitalised particle keys
		// beginning De, Du and Di sit in the second sequence.
		if (currname == "Dagg") { newname = "Dart"; }
		if (currname == "Daley") { newname = "Danny"; }
		// Dickson, further down, returns Daniel, and Daniel returns David here. David is not a
		// key, so nothing maps it further. Davids, with an s, is a different key that gives
		// Daffit.
		if (currname == "Daniel") { newname = "David"; }
		if (currname == "Dargaville") { newname = "Davidson"; }
		if (currname == "Daugunu") { newname = "Degoni"; }
		if (currname == "Davids") { newname = "Daffit"; }
		if (currname == "Dayimani") { newname = "Diamante"; }
		if (currname == "Debreczeni") { newname = "Draconi"; }
		// Delany gives Daley, and Daley, on an earlier line, gives Danny. Daly, spelled without
		// the e, is yet another key with its own value, Deley.
		if (currname == "Delany") { newname = "Daley"; }
		if (currname == "Delguy") { newname = "Degas"; }
		if (currname == "Dempsey") { newname = "Dampson"; }
		if (currname == "Dickson") { newname = "Daniel"; }
		if (currname == "Droste") { newname = "Droot"; }
		if (currname == "Drummond") { newname = "Drummer"; }
		if (currname == "Duffie") { newname = "Daffy"; }
		if (currname == "Duffy") { newname = "Durry"; }
		if (currname == "Dunshea") { newname = "Danshield"; }
		if (currname == "Duvenage") { newname = "Durvage"; }
		if (currname == "Dyantyi") { newname = "Dimanti"; }
		// Díaz keeps its accent in the key, on the second letter. firstletter is still D, so the
		// database search runs under D, and a matching call then swaps that pick for Dazler.
		if (currname == "Díaz") { newname = "Dazler"; }
		if (currname == "Dacey") { newname = "Durcay"; }
		if (currname == "Daly") { newname = "Deley"; }
		if (currname == "Davidson") { newname = "Devadsen"; }
		if (currname == "Davies") { newname = "Dovias"; }
		if (currname == "Davis") { newname = "Dovis"; }
		if (currname == "Davison") { newname = "Dalley"; }
		if (currname == "Dawai") { newname = "Deweeii"; }
		if (currname == "Dawidiuk") { newname = "Dewedick"; }
		if (currname == "Day") { newname = "Dayle"; }
		// Capitalised De and Du keys often get values whose particle changes too, De to Da or Du
		// to De. The particle in a result therefore need not match the one the caller passed in.
		if (currname == "De Bruin") { newname = "Da Braid"; }
		if (currname == "De Chaves") { newname = "Du Chevus"; }
		if (currname == "De Jager") { newname = "Da Gegar"; }
		if (currname == "De Jongh") { newname = "De Junga"; }
		if (currname == "De Klerk") { newname = "Da Klock"; }
		if (currname == "De Wee") { newname = "Da Wuu"; }
		if (currname == "De Wet") { newname = "Da Huet"; }
		// The hyphen in this key becomes a space in the value, De-Marchi to Da Murky. A result's
		// punctuation follows the value as written, not the input.
		if (currname == "De-Marchi") { newname = "Da Murky"; }
		if (currname == "Dean") { newname = "Delean"; }
		if (currname == "Dee") { newname = "Daa"; }
		if (currname == "Deegan") { newname = "Degglan"; }
		if (currname == "Delahunt") { newname = "Delibundt"; }
		if (currname == "Dell") { newname = "Dalle"; }
		// Denis gives Denton, and Denton, two lines down, gives Deltenn. The output Denton can
		// only come from Denis, never from Denton.
		if (currname == "Denis") { newname = "Denton"; }
		if (currname == "Denman") { newname = "Dunmen"; }
		if (currname == "Denton") { newname = "Deltenn"; }
		if (currname == "Devoto") { newname = "Davartoe"; }
		if (currname == "Deysel") { newname = "Daysalle"; }
		if (currname == "Di Giulio") { newname = "De Ghulia"; }
		if (currname == "Diack") { newname = "Deieck"; }
		if (currname == "Dickinson") { newname = "Dackensen"; }
		if (currname == "Dillane") { newname = "Dellianes"; }
		if (currname == "Dingwall") { newname = "Dongwells"; }
		if (currname == "Dirksen") { newname = "Dorkens"; }
		if (currname == "Dixon") { newname = "Doors"; }
		if (currname == "Dollman") { newname = "Dullmuns"; }
		if (currname == "Dooley") { newname = "Daalley"; }
		if (currname == "Doran-Jones") { newname = "Derun-James"; }
		if (currname == "Douglas") { newname = "Daglousen"; }
		// Down returns Douglass with a double s. The Douglas key above, with one s, returns
		// Daglousen. Douglass as an input matches neither, since there is no key with that
		// spelling.
		if (currname == "Down") { newname = "Douglass"; }
		if (currname == "Dowsett") { newname = "Dewsattes"; }
		if (currname == "Dreyer") { newname = "Druyers"; }
		if (currname == "Du Toit") { newname = "De Tauit"; }
		if (currname == "Du-Plessis") { newname = "De Plusses"; }
		if (currname == "Du-Preez") { newname = "De Pruueze"; }
		if (currname == "Dukisa") { newname = "Dekusier"; }
		// Dunbar returns Dowsitt, one letter off the Dowsett key above, which itself returns
		// Dewsattes. A value that resembles a key is not treated as that key.
		if (currname == "Dunbar") { newname = "Dowsitt"; }
		if (currname == "Dunn") { newname = "Dueen"; }
		if (currname == "Dweba") { newname = "Dwezber"; }
		// The key is spelled with a backtick, so D'onofrio with a straight apostrophe does not
		// match it. The value's straight apostrophe becomes a backtick at the end, returning
		// D`enfrayie.
		if (currname == "D`onofrio") { newname = "D'enfrayie"; }
		// This key uses a typographic apostrophe rather than the straight one, so it matches only
		// input written with that exact character. The value's straight apostrophe is rewritten by
		// the cleanup, so the caller receives D`Epece.
		if (currname == "D’Apice") { newname = "D'Epece"; }

		if (currname == "Enever") { newname = "Evian"; }
		if (currname == "Engelbrecht") { newname = "Engelbottom"; }
		if (currname == "English") { newname = "Engleson"; }
		if (currname == "Ennor") { newname = "Ennis"; }
		if (currname == "Erasmus") { newname = "Eastman"; }
		if (currname == "Esterhuizen") { newname = "Easthuizen"; }
		if (currname == "Etzebeth") { newname = "Elizabeth"; }
		// Eves returns Evans, and Evans itself returns Evermans further down. The output Evans
		// therefore never comes from an input of Evans.
		if (currname == "Eves") { newname = "Evans"; }
		if (currname == "Ezcurra") { newname = "Ezra"; }
		if (currname == "Eadie") { newname = "Earlide"; }
		if (currname == "Earle") { newname = "Eerley"; }
		if (currname == "Earls") { newname = "Eerlays"; }
		if (currname == "Eastmond") { newname = "Edmunds"; }
		if (currname == "Eksteen") { newname = "Erkstarn"; }
		if (currname == "Elia") { newname = "Elier"; }
		if (currname == "Elias") { newname = "Eliers"; }
		if (currname == "Ellery") { newname = "Ellaray"; }
		if (currname == "Elliott") { newname = "Eastman"; }
		if (currname == "Ellis") { newname = "Elleias"; }
		if (currname == "Elrington") { newname = "Elrengturn"; }
		if (currname == "Emery") { newname = "Emartray"; }
		if (currname == "Esposito") { newname = "Espastier"; }
		if (currname == "Evans") { newname = "Evermans"; }
		if (currname == "Ewels") { newname = "Ewallers"; }
		if (currname == "Ewers") { newname = "Ewalleres"; }
		// Keys with a backtick inside, such as this one, match only input already written with a
		// backtick. The values for these three put a space where the backtick was, so the cleanup
		// finds no apostrophe to rewrite in them.
		if (currname == "Fa`agase") { newname = "Fa ainga"; }
		if (currname == "Fa`amuasili") { newname = "Fa masilli"; }
		if (currname == "Fa`auli") { newname = "Fa alitu"; }
		if (currname == "Faddes") { newname = "Ford"; }
		if (currname == "Faiane") { newname = "Faino"; }
		if (currname == "Fainga`a") { newname = "Faili a"; }
		if (currname == "Fainga`anuku") { newname = "Faili niku"; }
		if (currname == "Fakaosilea") { newname = "Fakalili"; }
		// Falcon gives Fallon, while Faulkner, two lines down, gives Falconer. Falconer is not a
		// key, so neither result maps any further.
		if (currname == "Falcon") { newname = "Fallon"; }
		if (currname == "Fatialofa") { newname = "Fifitaloa"; }
		if (currname == "Faulkner") { newname = "Falconer"; }
		if (currname == "Feauai-Sautia") { newname = "Fali-Satiti"; }
		if (currname == "Ferreira") { newname = "Ferrari"; }
		if (currname == "Fidow") { newname = "Fidlow"; }
		if (currname == "Fifita") { newname = "Fafila"; }
		if (currname == "Fitzpatrick") { newname = "Fitzsimmons"; }
		if (currname == "Foketi") { newname = "Fokulau"; }
		if (currname == "Folau") { newname = "Folei"; }
		if (currname == "Foley") { newname = "Folten"; }
		if (currname == "Fortuin") { newname = "Fortune"; }
		if (currname == "Fouché") { newname = "Frank"; }
		if (currname == "Fourie") { newname = "Frankie"; }
		if (currname == "Franklin") { newname = "Farmland"; }
		if (currname == "Frizell") { newname = "Fritz"; }
		if (currname == "Fukuoka") { newname = "Futuama"; }
		// Funnell returns Farrell, and the Farrell key in the second F run returns Fredd. A caller
		// passing Funnell therefore receives Farrell, a name that an input of Farrell could never
		// produce.
		if (currname == "Funnell") { newname = "Farrell"; }

		if (currname == "Fabiani") { newname = "Ferbenri"; }
		if (currname == "Fagerson") { newname = "Fegerssens"; }
		// Fainga`a is also listed above with Faili a. This later entry is the one that sticks, and
		// the cleanup then turns its apostrophe into a backtick, so the caller gets Fergeni`a.
		if (currname == "Fainga`a") { newname = "Fergeni'a"; }
		if (currname == "Fairbrother") { newname = "Ferbrathor"; }
		if (currname == "Faletau") { newname = "Fellertowe"; }
		if (currname == "Farrell") { newname = "Fredd"; }
		if (currname == "Fawcett") { newname = "Fewkettes"; }
		if (currname == "Fa`osiliva") { newname = "Fe'esillevers"; }
		if (currname == "Ferrari") { newname = "Farreay"; }
		// Ferreira appears a second time here. This lower entry wins over the earlier Ferrari, so
		// the result is Farreayia.
		if (currname == "Ferreira") { newname = "Farreayia"; }
		if (currname == "Fia") { newname = "Fie"; }
		if (currname == "Figallo") { newname = "Fegarlio"; }
		if (currname == "Filippetto") { newname = "Felipecketo"; }
		if (currname == "Filise") { newname = "Felisea"; }
		if (currname == "Fish") { newname = "Farsh"; }
		if (currname == "Fitzgerald") { newname = "Fatzguruld"; }
		// Flanagan gives Fillips, Flood gives Flanagens, and Foden gives Flood. A call with Foden
		// ends at Flood; it does not go on to Flanagens.
		if (currname == "Flanagan") { newname = "Fillips"; }
		if (currname == "Flockhart") { newname = "Fleckhurts"; }
		if (currname == "Flood") { newname = "Flanagens"; }
		if (currname == "Flynn") { newname = "Flyners"; }
		if (currname == "Foden") { newname = "Flood"; }
		if (currname == "Fonotia") { newname = "Fertonia"; }
		if (currname == "Fonua") { newname = "Fernoa"; }
		// Ford and the two-word Ford key on the next line are separate entries. Faddes, in the
		// first F run, returns Ford. A caller passing Faddes gets Ford, while a caller passing
		// Ford gets Furdman.
		if (currname == "Ford") { newname = "Furdman"; }
		if (currname == "Ford Robinson") { newname = "Furdmen Robshew"; }
		if (currname == "Forwood") { newname = "Farward"; }
		// The backtick in this key is dropped in the value, so Fotuali`i returns Fetualeia with no
		// mark at all. The value alone decides the punctuation of the result.
		if (currname == "Fotuali`i") { newname = "Fetualeia"; }
		if (currname == "Fowles") { newname = "Fewlas"; }
		if (currname == "Fowlie") { newname = " Fawler"; }
		if (currname == "Francis") { newname = "Francers"; }
		if (currname == "Franks") { newname = "Frenkers"; }
		if (currname == "Freeman") { newname = "Frawmuns"; }
		if (currname == "Fruean") { newname = "Frewauns"; }
		if (currname == "Furbank") { newname = "Flurbunk"; }
		if (currname == "Furlong") { newname = "Florlengs"; }
		if (currname == "Fusaro") { newname = "Fuserio"; }
		if (currname == "Fuser") { newname = "Fuzars"; }
		// The single initial and the space are part of this key, so only that exact string
		// matches. There is no entry keyed Little alone, so an input of Little keeps the database
		// pick.
		if (currname == "G Little") { newname = "G Light"; }
		if (currname == "Garden-Bachop") { newname = "Gordan-Bishop"; }
		if (currname == "Gatland") { newname = "Gayland"; }
		if (currname == "Gelant") { newname = "Galland"; }
		if (currname == "Geldenhuys") { newname = "Goldhoney"; }
		if (currname == "Genia") { newname = "Geniva"; }
		// Goddard and Godwin, on the next line, map to each other, so either name returns the
		// other on every call.
		if (currname == "Goddard") { newname = "Godwin"; }
		if (currname == "Godwin") { newname = "Goddard"; }
		if (currname == "Goodhue") { newname = "Goodman"; }
		if (currname == "Goosen") { newname = "Garren"; }
		if (currname == "Gordon") { newname = "Gardener"; }
		if (currname == "Gqoboka") { newname = "Geboto"; }
		// Gunn returns Guss, and the two-word key on the next line returns a value that begins
		// with Gunn. Neither entry feeds the other; each input uses only its own entry.
		if (currname == "Gunn") { newname = "Guss"; }
		if (currname == "Gus Sowakula") { newname = "Gunn Sawyer"; }

		if (currname == "Gaffney") { newname = "Geffraney"; }
		if (currname == "Galarza") { newname = "Gelarzers"; }
		if (currname == "Gardiner") { newname = "Gerdanier"; }
		if (currname == "Garratt") { newname = "Gerrert"; }
		if (currname == "Garrett") { newname = "Gerrart"; }
		// Garvey returns Gervais, and Gaskell on the next line returns Garvey. Gervais is not a
		// key, so the chain ends there.
		if (currname == "Garvey") { newname = "Gervais"; }
		if (currname == "Gaskell") { newname = "Garvey"; }
		if (currname == "Gega") { newname = "Geker"; }
		if (currname == "Genge") { newname = "Genker"; }
		if (currname == "George") { newname = "Gownes"; }
		if (currname == "Gerosa") { newname = "Garuso"; }
		if (currname == "Giammarioli") { newname = "Giammerierlo"; }
		if (currname == "Giazzon") { newname = "Geavvens"; }
		if (currname == "Gibbins") { newname = "Gareth"; }
		if (currname == "Gibson") { newname = "Garrick"; }
		if (currname == "Gibson-Park") { newname = "Garrick-Purkes"; }
		if (currname == "Gilchrist") { newname = "Gailkriss"; }
		if (currname == "Giles") { newname = "Gelais"; }
		if (currname == "Gill") { newname = "Galles"; }
		if (currname == "Gilroy") { newname = "Gallrays"; }
		if (currname == "Gilsenan") { newname = "Gailsurn"; }
		if (currname == "Gleave") { newname = "Garfield"; }
		if (currname == "Glynn") { newname = "Gleen"; }
		if (currname == "Goneva") { newname = "Garnevia"; }
		// Goode and Graham, six lines down, swap: Goode returns Graham and Graham returns Goode.
		if (currname == "Goode") { newname = "Graham"; }
		if (currname == "Googin") { newname = "Gargins"; }
		if (currname == "Gopperth") { newname = "Gladstone"; }
		if (currname == "Gori") { newname = "Garey"; }
		if (currname == "Gouws") { newname = "Gauwens"; }
		if (currname == "Grabham") { newname = "Grayburns"; }
		if (currname == "Graham") { newname = "Goode"; }
		if (currname == "Grant") { newname = "Grewunt"; }
		if (currname == "Gray") { newname = "Groy"; }
		if (currname == "Grayson") { newname = "Greame"; }
		if (currname == "Greeff") { newname = "Gruews"; }
		// Green returns Gray, and Gray's own entry a few lines up returns Groy. A caller passing
		// Green sees Gray, while a caller passing Gray sees Groy.
		if (currname == "Green") { newname = "Gray"; }
		if (currname == "Griffin") { newname = "Graffen"; }
		if (currname == "Griffiths") { newname = "Graffethens"; }
		if (currname == "Grigg") { newname = "Gregges"; }
		if (currname == "Grobler") { newname = "Grayblerns"; }
		if (currname == "Groom") { newname = "Graave"; }
		if (currname == "Gumede") { newname = "Gaumbede"; }
		if (currname == "Gustafson") { newname = "Guastafurns"; }
		// Hall returns Halwood, and Hill, later in the H block, returns Hall. A caller passing
		// Hill sees Hall and not Halwood.
		if (currname == "Hall") { newname = "Halwood"; }
		if (currname == "Hames") { newname = "Haine"; }
		// Hammington and Harmon both return Hammond, while Hammond as an input returns Hennard.
		// The output Hammond therefore comes from either of two other names, never from Hammond.
		if (currname == "Hammington") { newname = "Hammond"; }
		if (currname == "Hanigan") { newname = "Harrigon"; }
		if (currname == "Hansen") { newname = "Hasler"; }
		if (currname == "Hardwick") { newname = "Harding"; }
		if (currname == "Harmon") { newname = "Hammond"; }
		if (currname == "Hattingh") { newname = "Hatty"; }
		if (currname == "Havili") { newname = "Havana"; }
		if (currname == "Hawera") { newname = "Huawai"; }
		if (currname == "Haylett-Petty") { newname = "Hayward-Potts"; }
		// Hegarty gives Hayward, Hayward gives Hughes and Hughes gives Huwes, across three entries
		// in the H block. One call covers one step only, so Hegarty ends at Hayward.
		if (currname == "Hegarty") { newname = "Hayward"; }
		if (currname == "Helu") { newname = "Hula"; }
		if (currname == "Hemopo") { newname = "Hibopa"; }
		if (currname == "Henwood") { newname = "Harwick"; }
		if (currname == "Hepetema") { newname = "Huata"; }
		if (currname == "Hewat") { newname = "Hewne"; }
		if (currname == "Higginbotham") { newname = "Highlands"; }
		if (currname == "Himeno") { newname = "Hemi"; }
		// Hockings and Hendrickson both return Hastings, while the Hastings key maps to Hewstings.
		if (currname == "Hockings") { newname = "Hastings"; }
		if (currname == "Hodge") { newname = "Head"; }
		if (currname == "Hodgman") { newname = "Headman"; }
		if (currname == "Hoeata") { newname = "Hohepa"; }
		if (currname == "Holloway") { newname = "Hathaway"; }
		if (currname == "Hooper") { newname = "Hunter"; }
		if (currname == "Hoopert") { newname = "Haagert"; }
		if (currname == "Horie") { newname = "Horten"; }
		if (currname == "Horwitz") { newname = "Horwell"; }
		if (currname == "Hunt") { newname = "Hutch"; }
		if (currname == "Hutchison") { newname = "Hunnington"; }
		if (currname == "Hyland") { newname = "Hinterland"; }
		if (currname == "Hyne") { newname = "Hane"; }
		if (currname == "Habberfield") { newname = "Hebberflains"; }
		if (currname == "Halahold") { newname = "Helerhalds"; }
		if (currname == "Haley") { newname = "Hewlays"; }
		if (currname == "Halfpenny") { newname = "Horthpendle"; }
		if (currname == "Hamilton") { newname = "Hadlee"; }
		if (currname == "Hammersley") { newname = "Hemmerslew"; }
		if (currname == "Hammond") { newname = "Hennard"; }
		if (currname == "Hampson") { newname = "Hempsurn"; }
		// Hankin and Henry, further down, both return Hale. Haley is a separate key returning
		// Hewlays, so near spellings of Hale remain unrelated inputs.
		if (currname == "Hankin") { newname = "Hale"; }
		if (currname == "Hanrahan") { newname = "Hanrahen"; }
		if (currname == "Hardie") { newname = "Hailey"; }
		if (currname == "Harris") { newname = "Hayes"; }
		if (currname == "Harrison") { newname = "Hampton"; }
		if (currname == "Hart") { newname = "Hurt"; }
		if (currname == "Hartley") { newname = "Hartford"; }
		if (currname == "Haskell") { newname = "Haleys"; }
		if (currname == "Hassler") { newname = "Holton"; }
		if (currname == "Hastings") { newname = "Hewstings"; }
		if (currname == "Hayward") { newname = "Hughes"; }
		if (currname == "Haywood") { newname = "Hayden"; }
		if (currname == "Healy") { newname = "Headley"; }
		// Heaslip returns Hearn, Hearn returns Hamilton, and Hamilton returns Hadlee, each through
		// its own entry. Heaslip's caller stops at Hearn.
		if (currname == "Hearn") { newname = "Hamilton"; }
		if (currname == "Heaslip") { newname = "Hearn"; }
		if (currname == "Heathcote") { newname = "Haywood"; }
		if (currname == "Heem") { newname = "Heames"; }
		if (currname == "Heenan") { newname = "Heanmans"; }
		if (currname == "Heffernan") { newname = "Heggenuns"; }
		if (currname == "Heinz") { newname = "Heanes"; }
		if (currname == "Helps") { newname = "Halfs"; }
		if (currname == "Henderson") { newname = "Harrington"; }
		if (currname == "Hendrickson") { newname = "Hastings"; }
		if (currname == "Henry") { newname = "Hale"; }
		if (currname == "Henshaw") { newname = "Hewshun"; }
		if (currname == "Henson") { newname = "Hanseln"; }
		if (currname == "Hepburn") { newname = "Hanson"; }
		if (currname == "Herbst") { newname = "Harberts"; }
		if (currname == "Herring") { newname = "Hefferings"; }
		if (currname == "Herron") { newname = "Heffrons"; }
		if (currname == "Hewitt") { newname = "Hawelts"; }
		if (currname == "Hibbard") { newname = "Hebburds"; }
		if (currname == "Hidalgo-Clyne") { newname = "Hewdelgo-Clone"; }
		if (currname == "Hill") { newname = "Hall"; }
		if (currname == "Hobbs") { newname = "Hebbes"; }
		if (currname == "Hobbs-Awoyemi") { newname = "Hebbes-Awoeni"; }
		if (currname == "Hodgson") { newname = "hedgesurns"; }
		// Hogg returns Hodge, and the Hodge key in the first H run returns Head. Hodgman, also in
		// that run, returns Headman through a separate entry.
		if (currname == "Hogg") { newname = "Hodge"; }
		if (currname == "Hohneck") { newname = "Hohnelks"; }
		if (currname == "Holenstein") { newname = "Helenstone"; }
		if (currname == "Holland") { newname = "Hellunds"; }
		if (currname == "Holmes") { newname = "Howmens"; }
		if (currname == "Homer") { newname = "Hummer"; }
		if (currname == "Hook") { newname = "Hucks"; }
		if (currname == "Horne") { newname = "Hunes"; }
		if (currname == "Horstmann") { newname = "Hartsmumms"; }
		// Horwill gives Hoskins, and Hoskins on the next line gives Hodgeskuns. The next line does
		// not act on Horwill's result.
		if (currname == "Horwill") { newname = "Hoskins"; }
		if (currname == "Hoskins") { newname = "Hodgeskuns"; }
		if (currname == "Hougaard") { newname = "Harlow"; }
		if (currname == "Howard") { newname = "Hewerds"; }
		if (currname == "Howe") { newname = "Hughe"; }
		if (currname == "Howells") { newname = "Howard"; }
		if (currname == "Hoyland") { newname = "Hadleigh"; }
		if (currname == "Hugget") { newname = "Haggerts"; }
		if (currname == "Hughes") { newname = "Huwes"; }
		if (currname == "Hugo") { newname = "Hagurts"; }
		if (currname == "Humphreys") { newname = "Hamphries"; }
		if (currname == "Hutchinson") { newname = "Hatchkinsuns"; }
		if (currname == "Iglesias") { newname = "Ingels"; }
		if (currname == "Inagaki") { newname = "Inaka"; }
		if (currname == "Ishihara") { newname = "Isahito"; }
		if (currname == "Ishii") { newname = "Isho"; }
		if (currname == "Ismaiel") { newname = "Israel"; }
		if (currname == "Iannone") { newname = "Iannoel"; }
		if (currname == "Ili") { newname = "Ile"; }
		if (currname == "Innard") { newname = "Innurds"; }
		if (currname == "Ioane") { newname = "Iona"; }
		if (currname == "Itoje") { newname = "Itjaks"; }

		// J names start here. This hyphenated key maps to a hyphenated value, and Jackson on its
		// own has a separate entry further down.
		if (currname == "Jackson-Hope") { newname = "James-Hart"; }
		// Jacobson gives Jackson, Jackson gives James, and James gives Jacksons, while Jantjies
		// also gives James. Which of these a caller receives depends only on which key its input
		// equals.
		if (currname == "Jacobson") { newname = "Jackson"; }
		if (currname == "Jager") { newname = "Jaguar"; }
		// Three-word keys work like any other. Janse van Rensburg and Jansen van Vuren here, and
		// Janse Van Vuuren below with a capital V, are three unrelated entries.
		if (currname == "Janse van Rensburg") { newname = "Jan van Reddy"; }
		if (currname == "Jansen van Vuren") { newname = "Janse van Visser"; }
		if (currname == "Jantjies") { newname = "James"; }
		if (currname == "Jeffries") { newname = "Jacobus"; }
		// Table values are free to change the first character. Ji-won becomes Gin-Wang, and
		// R-Ruskin and Kötze further down do the same. The database search does not offer that,
		// since its LIKE prefix ties candidates to the input's first character.
		if (currname == "Ji-won") { newname = "Gin-Wang"; }
		if (currname == "Johnson-Holmes") { newname = "Jaden-Hall"; }
		// Jordan gives Jacob, while John, below, gives Jordan. Jordaan, with a double a, is yet
		// another key and gives Jeffery.
		if (currname == "Jordan") { newname = "Jacob"; }
		if (currname == "Judd") { newname = "Judge"; }
		if (currname == "Jackson") { newname = "James"; }
		if (currname == "James") { newname = "Jacksons"; }
		if (currname == "Janse Van Vuuren") { newname = "Jamse Vun Vroomes"; }
		if (currname == "Jenkins") { newname = "Junkuns"; }
		if (currname == "Jennings") { newname = "Jankings"; }
		if (currname == "John") { newname = "Jordan"; }
		if (currname == "Johnson") { newname = "Jahnsens"; }
		if (currname == "Johnston") { newname = "Joltsons"; }
		if (currname == "Jones") { newname = "Johns"; }
		if (currname == "Jonker") { newname = "Jungers"; }
		if (currname == "Jordaan") { newname = "Jeffery"; }
		if (currname == "Joseph") { newname = "Jervis"; }
		// Kaino gives Kane, and Kane, in the second K run, gives Kendal.
		if (currname == "Kaino") { newname = "Kane"; }
		if (currname == "Kautai") { newname = "Kauri"; }
		if (currname == "Kellaway") { newname = "Kelleher"; }
		if (currname == "Kepu") { newname = "Kea"; }
		if (currname == "Kerevi") { newname = "Kerebeli"; }
		if (currname == "Khatiashvili") { newname = "Kativilla"; }
		if (currname == "Kiri Kiri") { newname = "Koru Kera"; }
		if (currname == "Kirkpatrick") { newname = "Kirkman"; }
		if (currname == "Kirsten") { newname = "Kristoff"; }
		if (currname == "Kitshoff") { newname = "Kitsen"; }
		if (currname == "Koegelenberg") { newname = "Koegaline"; }
		if (currname == "Kolisi") { newname = "Kofesi"; }
		if (currname == "Korczyk") { newname = "Kracken"; }
		if (currname == "Koroibete") { newname = "Koribiko"; }
		if (currname == "Kremer") { newname = "Kremlin"; }
		if (currname == "Kriel") { newname = "Krayle"; }
		if (currname == "Kuridrani") { newname = "Korolani"; }
		// A value can itself be a key elsewhere in the table. Kötze returns Coetzee, and the
		// Coetzee entry does not then turn it into Caetzer, because every test compares the
		// original currname.
		if (currname == "Kötze") { newname = "Coetzee"; }

		if (currname == "Kalamafoni") { newname = "Kealmanfranti"; }
		if (currname == "Kane") { newname = "Kendal"; }
		if (currname == "Kearney") { newname = "Kensely"; }
		if (currname == "Keast") { newname = "Kestle"; }
		if (currname == "Keatley") { newname = "Kent"; }
		if (currname == "Kebble") { newname = "Kirby"; }
		if (currname == "Keddie") { newname = "Kimberley"; }
		if (currname == "Kelleher") { newname = "Kallehurns"; }
		if (currname == "Kelly") { newname = "Kalleck"; }
		if (currname == "Kennedy") { newname = "Kent"; }
		if (currname == "Kerrod") { newname = "Karreud"; }
		if (currname == "Kessell") { newname = "Kassulls"; }
		// Kinghorn, a few lines down, returns Kibridge, which here is itself a key returning
		// Kinsley. Kibridge is thus both a possible output and an input with a different result.
		if (currname == "Kibridge") { newname = "Kinsley"; }
		if (currname == "Kilcoyne") { newname = "Kalculne"; }
		// King gives Kelly, and Kelly gives Kalleck. Knight returns Kimberly and Keddie returns
		// Kimberley, values one letter apart from two different keys.
		if (currname == "King") { newname = "Kelly"; }
		if (currname == "Kinghorn") { newname = "Kibridge"; }
		if (currname == "Kirchner") { newname = "Karckener"; }
		if (currname == "Kirwan") { newname = "Kurwunds"; }
		if (currname == "Kitchener") { newname = "Kking"; }
		if (currname == "Kitto") { newname = "Katteo"; }
		if (currname == "Klaasen") { newname = "Kleeserns"; }
		if (currname == "Kleyn") { newname = "Klayns"; }
		if (currname == "Knight") { newname = "Kimberly"; }
		if (currname == "Knoyle") { newname = "Koynel"; }
		if (currname == "Koch") { newname = "Kurk"; }
		if (currname == "Koster") { newname = "Kasterner"; }
		if (currname == "Kruger") { newname = "Krugner"; }
		if (currname == "Kruis") { newname = "Krasien"; }
		if (currname == "Krumov") { newname = "Kramev"; }
		if (currname == "Kvesic") { newname = "Kvasec"; }
		// The accent on the last letter is part of the key, as with the other accented keys, so
		// only the same character sequence matches. The value carries no accent.
		if (currname == "Labuschagné") { newname = "Labustos"; }
		if (currname == "Lafaele") { newname = "Lafafifi"; }
		// Lam gives Lowe, and the Lowe key later returns Lawess, the same value Lewis produces.
		// Low, a separate key, gives Law.
		if (currname == "Lam") { newname = "Lowe"; }
		if (currname == "Lance") { newname = "Lands"; }
		if (currname == "Landajo") { newname = "Landsowne"; }
		if (currname == "Laulala") { newname = "Laleli"; }
		if (currname == "Laumape") { newname = "Laupepe"; }
		if (currname == "Lautaimi") { newname = "Latemu"; }
		if (currname == "Lavanini") { newname = "Lavita"; }
		if (currname == "Leali`ifano") { newname = "Lefani"; }
		// Leger gives Leader, and the Leader key, later in the L block, gives Ladders.
		if (currname == "Leger") { newname = "Leader"; }
		if (currname == "Leguizamón") { newname = "Laguzman"; }
		if (currname == "Leitch") { newname = "Leeds"; }
		if (currname == "Lemeki") { newname = "Lalili"; }
		if (currname == "Lentjes") { newname = "Lentle"; }
		if (currname == "Leota") { newname = "Leonard"; }
		if (currname == "Lewies") { newname = "Luigi"; }
		if (currname == "Leyds") { newname = "Lords"; }
		if (currname == "Lezana") { newname = "Lazono"; }
		// Li is a two-letter key mapping to Lang. For such short input the database pass still
		// runs under L before this entry replaces its pick.
		if (currname == "Li") { newname = "Lang"; }
		if (currname == "Libbok") { newname = "Libson"; }
		if (currname == "Liebenberg") { newname = "Lennonburt"; }
		if (currname == "Lienert-Brown") { newname = "Lennon-Brawn"; }
		if (currname == "Lomax") { newname = "Lomu"; }
		if (currname == "Lonergan") { newname = "Lonnard"; }
		if (currname == "Lousi") { newname = "Laafi"; }
		if (currname == "Lucas") { newname = "Luke"; }
		if (currname == "Lahiff") { newname = "Lerleaf"; }
		if (currname == "Lambert") { newname = "Lemburts"; }
		if (currname == "Lamositele") { newname = "Lemersuit"; }
		if (currname == "Landman") { newname = "Lendermon"; }
		if (currname == "Latu") { newname = "Letrow"; }
		if (currname == "Launchbury") { newname = "Livingstone"; }
		if (currname == "Laverick") { newname = "Levarecks"; }
		if (currname == "Lawday") { newname = "Lewderry"; }
		if (currname == "Lawes") { newname = "Luwais"; }
		if (currname == "Lawson") { newname = "Lewsurn"; }
		if (currname == "Lazzaroni") { newname = "Lezzeraney"; }
		// Le Roux is its own two-word key returning La Roxes. The single-word Roux key in the R
		// block returns Rooks, and an input of Le Roux never reaches that entry.
		if (currname == "Le Roux") { newname = "La Roxes"; }
		if (currname == "Leader") { newname = "Ladders"; }
		if (currname == "Leavy") { newname = "Learveys"; }
		// Lee, Lee-lo and Lees, on neighbouring lines, are three separate keys. The lowercase l
		// after the hyphen is part of the key, so Lee-Lo with a capital matches none of them.
		if (currname == "Lee") { newname = "Langley"; }
		if (currname == "Lee-lo") { newname = "Lay-Law"; }
		if (currname == "Lees") { newname = "Landon"; }
		if (currname == "Leonard") { newname = "Leanurds"; }
		// Leota was already mapped to Leonard above. This later match overwrites it, so Leota ends
		// as Leaturns.
		if (currname == "Leota") { newname = "Leaturns"; }
		if (currname == "Lerm") { newname = "Larmes"; }
		if (currname == "Lewington") { newname = "Lawlingturn"; }
		if (currname == "Lewis") { newname = "Lawess"; }
		if (currname == "Licata") { newname = "Licuet"; }
		// Lloyd gives Lancaster. Lonsdale, a few lines down, gives Lockwood, and Lockwood itself
		// maps to Lukewards.
		if (currname == "Lloyd") { newname = "Lancaster"; }
		if (currname == "Lobberts") { newname = "Labbartsuns"; }
		if (currname == "Lockwood") { newname = "Lukewards"; }
		if (currname == "Lomidze") { newname = "Lamadze"; }
		if (currname == "Longbottom") { newname = "Lungbatterns"; }
		if (currname == "Lonsdale") { newname = "Lockwood"; }
		if (currname == "Louw") { newname = "Laws"; }
		if (currname == "Lovobalavu") { newname = "Lavobaluve"; }
		if (currname == "Lovotti") { newname = "Lavetti"; }
		if (currname == "Low") { newname = "Law"; }
		if (currname == "Lowe") { newname = "Lawess"; }
		if (currname == "Lozowski") { newname = "Lazuskqi"; }
		if (currname == "Luamanu") { newname = "Laemandu"; }
		if (currname == "Ludik") { newname = "Ludeck"; }
		if (currname == "Ludlam") { newname = "Ladlham"; }
		if (currname == "Ludlow") { newname = "Ladluwes"; }
		if (currname == "Lundberg") { newname = "Landbargs"; }
		if (currname == "Luther") { newname = "Lester"; }
		if (currname == "Luus") { newname = "Laas"; }
		if (currname == "Lydiate") { newname = "Lyundate"; }
		if (currname == "Lyttle") { newname = "Littale"; }
		if (currname == "MacArthur") { newname = "MercAthens"; }
		if (currname == "Macginty") { newname = "Macjingey"; }
		if (currname == "Macken") { newname = "Merkun"; }
		if (currname == "Macleod") { newname = "Meclord"; }
		if (currname == "Maitland") { newname = "Mainlends"; }
		if (currname == "Majola") { newname = "Melgoller"; }
		if (currname == "Makase") { newname = "Mekasens"; }
		if (currname == "Makelara") { newname = "Makeslerres"; }
		// Malcolm gives Matthews, and the Matthews key, a few lines down, gives Marlee.
		if (currname == "Malcolm") { newname = "Matthews"; }
		if (currname == "Mallinder") { newname = "Mollendier"; }
		if (currname == "Malouf") { newname = "Malerf"; }
		if (currname == "Malton") { newname = "Multern"; }
		if (currname == "Mama") { newname = "Merma"; }
		if (currname == "Manici") { newname = "Meniki"; }
		if (currname == "Manu") { newname = "Mernew"; }
		if (currname == "Mapapalangi") { newname = "Mepeplengeri"; }
		if (currname == "Marais") { newname = "Merrus"; }
		if (currname == "Marchant") { newname = "Merchunte"; }
		if (currname == "Marfo") { newname = "Murfero"; }
		if (currname == "Marler") { newname = "Murlaws"; }
		if (currname == "Marmion") { newname = "Mernion"; }
		// Marsh, Marshall and Masterson are three separate keys. Masterson returns Marshalls, a
		// spelling that matches neither the Marsh key nor the Marshall key.
		if (currname == "Marsh") { newname = "Merton"; }
		if (currname == "Marshall") { newname = "Middleton"; }
		if (currname == "Masaga") { newname = "Messege"; }
		if (currname == "Masimla") { newname = "Messimle"; }
		if (currname == "Masterson") { newname = "Marshalls"; }
		if (currname == "Mata") { newname = "Mete"; }
		if (currname == "Matavesi") { newname = "Mettavesi"; }
		if (currname == "Matthews") { newname = "Marlee"; }
		// This backtick key maps to a value with a straight apostrophe. The cleanup later turns
		// that apostrophe into a backtick, so the caller receives Metu`a.
		if (currname == "Matu`u") { newname = "Metu'a"; }
		if (currname == "Maunder") { newname = "Mundars"; }
		if (currname == "Mavinga") { newname = "Mavengers"; }
		if (currname == "May") { newname = "Muy"; }
		if (currname == "Maynard") { newname = "Meynords"; }
		// Same pattern: the value's straight apostrophe is rewritten at the end, so Ma`afu comes
		// back as Me`Afue, with a backtick and the capital A kept.
		if (currname == "Ma`afu") { newname = "Me'Afue"; }
		if (currname == "Mbanda") { newname = "Mdernda"; }
		// Mc keys are case-sensitive in every letter, so McAllister needs its capital A. Its value
		// uses the Mac form, while others in this run, such as McCall, keep Mc. The prefix of a
		// result follows each value as written.
		if (currname == "McAllister") { newname = "MacAllestorrs"; }
		if (currname == "McBride") { newname = "MacBrudge"; }
		if (currname == "McCabe") { newname = "MacCurbe"; }
		if (currname == "McCall") { newname = "McCelles"; }
		if (currname == "McCarthy") { newname = "McCatherdal"; }
		if (currname == "McCartney") { newname = "MacCoorney"; }
		if (currname == "McCloskey") { newname = "MacClasney"; }
		if (currname == "McCusker") { newname = "MacCaskers"; }
		if (currname == "McDonald") { newname = "MacDanaldsurns"; }
		if (currname == "McDowall") { newname = "MacDarnwelles"; }
		if (currname == "McFadden") { newname = "McFearndorn"; }
		if (currname == "McGrath") { newname = "McGareff"; }
		// Mcguigan and McGuigan are separate keys because the comparison is case-sensitive. Each
		// spelling returns its own value, and any third casing would match neither.
		if (currname == "Mcguigan") { newname = "Mcguigurns"; }
		if (currname == "McGuigan") { newname = "McGuigurns"; }
		if (currname == "McInally") { newname = "McInelleys"; }
		if (currname == "McIntyre") { newname = "McUntray"; }
		if (currname == "McKenzie") { newname = "MacKunzay"; }
		if (currname == "McKeon") { newname = "McKearn"; }
		// Mckibbin is keyed with a lowercase k, while its value McKebberns uses a capital. Input
		// written McKibbin, with a capital K, does not match.
		if (currname == "Mckibbin") { newname = "McKebberns"; }
		if (currname == "McKinley") { newname = "McKenlays"; }
		if (currname == "McLean") { newname = "McLarrens"; }
		// Mcnally, Mcnicholl and Mcnutly are likewise keyed with a lowercase n. Their values do
		// not share one casing: Mcnulley keeps the lowercase n, while MacNichalles and McNaughtly
		// capitalise it.
		if (currname == "Mcnally") { newname = "Mcnulley"; }
		if (currname == "Mcnicholl") { newname = "MacNichalles"; }
		if (currname == "Mcnutly") { newname = "McNaughtly"; }
		if (currname == "McPhillips") { newname = "MacPhelps"; }
		if (currname == "Mdaka") { newname = "Mderka"; }
		if (currname == "Meehan") { newname = "Maanhern"; }
		if (currname == "Meiring") { newname = "Mayrungs"; }
		if (currname == "Mercer") { newname = "Marcurns"; }
		if (currname == "Mermoz") { newname = "Marnoze"; }
		if (currname == "Merrick") { newname = "Murruck"; }
		if (currname == "Meyer") { newname = "Mayorns"; }
		if (currname == "Mgijima") { newname = "Mgejumer"; }
		if (currname == "Mienie") { newname = "Mannie"; }
		if (currname == "Milasinovich") { newname = "Milasnavich"; }
		if (currname == "Miller") { newname = "Mallner"; }
		if (currname == "Mills") { newname = "Malls"; }
		if (currname == "Minnie") { newname = "Manniey"; }
		if (currname == "Minozzi") { newname = "Manozziey"; }
		if (currname == "Minto") { newname = "Mentey"; }
		if (currname == "Mitchell") { newname = "Matcheller"; }
		if (currname == "Mkhabela") { newname = "Mkhaboler"; }
		if (currname == "Mohoje") { newname = "Mohodge"; }
		if (currname == "Molony") { newname = "Maleny"; }
		if (currname == "Montauriol") { newname = "Manturial"; }
		if (currname == "Moon") { newname = "Maan"; }
		if (currname == "Moore") { newname = "Maarone"; }
		// Morgan and the two-word key on the next line are separate entries. The longer key's
		// value spells its first word the same way the Morgan entry spells its value, Margurns.
		if (currname == "Morgan") { newname = "Margurns"; }
		if (currname == "Morgan Williams") { newname = "Margurns Wallimins"; }
		if (currname == "Moriarty") { newname = "Mariertyre"; }
		if (currname == "Morisi") { newname = "Murissey"; }
		if (currname == "Morris") { newname = "Milton"; }
		if (currname == "Mtyanda") { newname = "Mtyenders"; }
		if (currname == "Mujati") { newname = "Mujehti"; }
		if (currname == "Mulchrone") { newname = "Malchrune"; }
		if (currname == "Muldoon") { newname = "Maldurn"; }
		if (currname == "Mulipola") { newname = "Munlipalur"; }
		if (currname == "Mullan") { newname = "Melluns"; }
		if (currname == "Murphy") { newname = "Marston"; }
		if (currname == "Murray") { newname = "Marrey"; }
		if (currname == "Myall") { newname = "Mayiell"; }
		if (currname == "Myhill") { newname = "Meyhillton"; }
		if (currname == "Myler") { newname = "Muller"; }
		if (currname == "Macilai") { newname = "Maclay"; }
		if (currname == "Macome") { newname = "Maconi"; }
		if (currname == "Maddocks") { newname = "Maddix"; }
		if (currname == "Mafi") { newname = "Mafua"; }
		if (currname == "Mafileo") { newname = "Mafafeta"; }
		if (currname == "Mahuza") { newname = "Mohoney"; }
		// Makabe returns McCabe, which is a key in the first M run mapping to MacCurbe. A caller
		// passing Makabe gets McCabe, spelled as this value has it.
		if (currname == "Makabe") { newname = "McCabe"; }
		if (currname == "Makalio") { newname = "Mako"; }
		if (currname == "Makin") { newname = "Macklin"; }
		if (currname == "Malherbe") { newname = "Malherne"; }
		if (currname == "Malolo") { newname = "Malili"; }
		if (currname == "Mann-Rea") { newname = "Matt-Read"; }
		if (currname == "Mapimpi") { newname = "Mepipi"; }
		if (currname == "Mapoe") { newname = "Masoe"; }
		if (currname == "Maranta") { newname = "Mirinda"; }
		if (currname == "Martin") { newname = "Martos"; }
		if (currname == "Marutlulle") { newname = "Marilili"; }
		if (currname == "Marx") { newname = "Marco"; }
		if (currname == "Masirewa") { newname = "Masalino"; }
		if (currname == "Mason") { newname = "Mathew"; }
		if (currname == "Massyn") { newname = "Master"; }
		if (currname == "Mataele") { newname = "Mataeli"; }
		if (currname == "Matera") { newname = "Matiri"; }
		if (currname == "Matich") { newname = "March"; }
		if (currname == "Matsushima") { newname = "Matsudo"; }
		if (currname == "Mayhew") { newname = "Mathhew"; }
		if (currname == "Mbonambi") { newname = "Mbene"; }
		// Several values in this run are also keys in the first M run: McCartney, McCarthy,
		// McDonald and McIntyre each have entries there. Those entries apply only to callers
		// passing those names, never to these values.
		if (currname == "McCaffrey") { newname = "McCartney"; }
		if (currname == "McCauley") { newname = "McCarthy"; }
		if (currname == "McDermott") { newname = "McDonald"; }
		if (currname == "McGregor") { newname = "McGrigg"; }
		if (currname == "McInereny") { newname = "McIntyre"; }
		if (currname == "McKay") { newname = "McCaine"; }
		if (currname == "McNicol") { newname = "McNatty"; }
		if (currname == "Meafua") { newname = "Malafi"; }
		if (currname == "Meakes") { newname = "Meewes"; }
		if (currname == "Medrano") { newname = "Medland"; }
		// Messam returns Martin, and the Martin key earlier in this run returns Martos.
		if (currname == "Messam") { newname = "Martin"; }
		// The backtick in the second half of the key is dropped and the hyphen kept, giving
		// Mika-Tua.
		if (currname == "Mikaele-Tu`u") { newname = "Mika-Tua"; }
		if (currname == "Millar") { newname = "Millwood"; }
		if (currname == "Milner-Skudder") { newname = "Millwood-Cutter"; }
		if (currname == "Mnisi") { newname = "Manesi"; }
		// Mo`unga returns Moala, and Moala on the next line returns Moana. Being adjacent does not
		// link the two; each input is compared only to its own key.
		if (currname == "Mo`unga") { newname = "Moala"; }
		if (currname == "Moala") { newname = "Moana"; }
		if (currname == "Moerat") { newname = "Moett"; }
		if (currname == "Moli") { newname = "Meli"; }
		if (currname == "Moloney") { newname = "Mudhoney"; }
		if (currname == "Montagner") { newname = "Montana"; }
		if (currname == "Montoya") { newname = "Montreal"; }
		if (currname == "Moody") { newname = "Moss"; }
		if (currname == "Moroni") { newname = "Morenta"; }
		if (currname == "Mostert") { newname = "Moffet"; }
		if (currname == "Moulds") { newname = "Molten"; }
		if (currname == "Moyano") { newname = "Mayo"; }
		if (currname == "Mtawarira") { newname = "Metawari"; }
		if (currname == "Mtembu") { newname = "Metambi"; }
		// Muir returns Moore and Muirhead returns Moorehead. The Moore key in the first M run
		// returns Maarone, and it is not applied to either value.
		if (currname == "Muir") { newname = "Moore"; }
		if (currname == "Muirhead") { newname = "Moorehead"; }
		if (currname == "Mvovo") { newname = "Mavavi"; }
		if (currname == "Mxoli") { newname = "Max"; }

		if (currname == "Nabuli") { newname = "Neboli"; }
		if (currname == "Nabura") { newname = "Nebari"; }
		if (currname == "Nagare") { newname = "Naruru"; }
		if (currname == "Naholo") { newname = "Nuhala"; }
		if (currname == "Naisarani") { newname = "Nasereno"; }
		if (currname == "Naivalu") { newname = "Navili"; }
		if (currname == "Naiyaravoro") { newname = "Nayavulu"; }
		if (currname == "Nakamura") { newname = "Nakashito"; }
		// Nanai gives Nane, and the hyphenated Nanai-Williams gives Nane-Willis. Niwai, below,
		// gives Nanai, so a caller passing Niwai sees the key of this entry as its result.
		if (currname == "Nanai") { newname = "Nane"; }
		if (currname == "Nanai-Williams") { newname = "Nane-Willis"; }
		if (currname == "Nankivell") { newname = "Naravuli"; }
		// The hyphenated key keeps its hyphen in the value. Letters on both sides of the hyphen
		// must match exactly.
		if (currname == "Nee-Nee") { newname = "Nai-Nai"; }
		if (currname == "Newsome") { newname = "Newland"; }
		if (currname == "Ngamanu") { newname = "Ngatamu"; }
		if (currname == "Ngatai") { newname = "Ngati"; }
		if (currname == "Nishikawa") { newname = "Nitsu"; }
		if (currname == "Niwai") { newname = "Nanai"; }
		if (currname == "Nkosi") { newname = "Niko"; }
		if (currname == "Nock") { newname = "Nick"; }
		if (currname == "Noguchi") { newname = "Nagasiro"; }
		if (currname == "Notshe") { newname = "Notch"; }
		if (currname == "Ntubeni") { newname = "Ntabe"; }
		if (currname == "Nunomaki") { newname = "Nanamori"; }
		if (currname == "Nyakane") { newname = "Naikai"; }
		if (currname == "Nacewa") { newname = "Nacewar"; }
		if (currname == "Nagle") { newname = "Noglea"; }
		if (currname == "Nairn") { newname = "Naren"; }
		if (currname == "Nalaga") { newname = "Nalegan"; }
		if (currname == "Navidi") { newname = "Navurdy"; }
		if (currname == "Nche") { newname = "Ncha"; }
		if (currname == "Negri") { newname = "Nagra"; }
		if (currname == "Neild") { newname = "Neeson"; }
		if (currname == "Nel") { newname = "Nil"; }
		if (currname == "Nelson") { newname = "Newman"; }
		if (currname == "Ngoza") { newname = "Nguza"; }
		// Nicholas gives Norman and Nicol gives Nicholson. Nicholson is not a key, so it maps no
		// further.
		if (currname == "Nicholas") { newname = "Norman"; }
		if (currname == "Nicol") { newname = "Nicholson"; }
		if (currname == "North") { newname = "Norris"; }
		if (currname == "Northcote-Green") { newname = "Norriscote-Grey"; }
		if (currname == "Nott") { newname = "Note"; }
		if (currname == "Nowell") { newname = "Nolan"; }
		if (currname == "Ntsila") { newname = "Ntsiler"; }
		if (currname == "Nutley") { newname = "Noble"; }

		if (currname == "O`Donnell") { newname = "O Dowd"; }
		// Like the first O`Donnell entry, O`Reilly returns a value with a space where the backtick
		// was, so the cleanup leaves it alone.
		if (currname == "O`Reilly") { newname = "O Ripley"; }
		if (currname == "Oakman-Hunt") { newname = "Oakland-Hutt"; }
		if (currname == "Odendaal") { newname = "Odonell"; }
		if (currname == "Oosthuizen") { newname = "Oostjes"; }
		// Orie and Orlando swap on consecutive lines. The two-word key on the following line
		// returns a value that begins with Orie.
		if (currname == "Orie") { newname = "Orlando"; }
		if (currname == "Orlando") { newname = "Orie"; }
		if (currname == "Ortega Desio") { newname = "Orie Daiso"; }
		// This key has a space after the O rather than a backtick, so it matches only input in
		// that spaced form. No O`Toole key exists, so an input written that way keeps the database
		// pick.
		if (currname == "O Toole") { newname = "O Hara"; }
		if (currname == "Obano") { newname = "Obenor"; }
		if (currname == "Odiete") { newname = "Odiate"; }
		if (currname == "Odogwu") { newname = "Odagwa"; }
		if (currname == "Ojo") { newname = "Oho"; }
		// Olding gives Owen, Owen gives Oldroyd, Oliver gives Owens, Owens gives Osbourne, and
		// Otten gives Oliver. Each input stops after its own entry.
		if (currname == "Olding") { newname = "Owen"; }
		if (currname == "Oliver") { newname = "Owens"; }
		if (currname == "Olivier") { newname = "Oakley"; }
		if (currname == "Olmstead") { newname = "Olmsteed"; }
		if (currname == "Olver") { newname = "Ottey"; }
		if (currname == "Onojaife") { newname = "Onajayfe"; }
		if (currname == "Orr") { newname = "Oxby"; }
		if (currname == "Ostrikov") { newname = "Ostrickav"; }
		if (currname == "Otten") { newname = "Oliver"; }
		if (currname == "Owen") { newname = "Oldroyd"; }
		if (currname == "Owens") { newname = "Osbourne"; }
		if (currname == "Owlett") { newname = "Osman"; }
		// The O` keys are written with a backtick. An input such as O'Connor with a straight
		// apostrophe matches none of them and keeps the database result. Values already written
		// with a backtick pass the cleanup unchanged.
		if (currname == "O`Brien") { newname = "O`Neill"; }
		if (currname == "O`Byrne") { newname = "O`Burn"; }
		if (currname == "O`Callaghan") { newname = "O`Callagher"; }
		if (currname == "O`Connor") { newname = "O`Sullivan"; }
		// O`Donnell is also listed earlier with O Dowd. As the later match this one decides,
		// giving O`Doherty.
		if (currname == "O`Donnell") { newname = "O`Doherty"; }
		if (currname == "O`Donoghue") { newname = "O`Donerhugh"; }
		if (currname == "O`Flaherty") { newname = "O`Flagartye"; }
		if (currname == "O`Hagan") { newname = "O`Haggern"; }
		if (currname == "O`Halloran") { newname = "O`Halloren"; }
		if (currname == "O`Loughlin") { newname = "O`Laughluen"; }
		if (currname == "O`Mahony") { newname = "O`Kane"; }
		if (currname == "O`Shea") { newname = "O`Shane"; }
		if (currname == "Pablo Zeiss") { newname = "Paulo Zuess"; }
		if (currname == "Paenga-Amosa") { newname = "Pangi-Amos"; }
		if (currname == "Paia`aua") { newname = "Paielua"; }
		if (currname == "Palmer") { newname = "Parlane"; }
		if (currname == "Papali`i") { newname = "Pualili"; }
		if (currname == "Papier") { newname = "Parker"; }
		if (currname == "Parete") { newname = "Parrot"; }
		if (currname == "Pari Parkinson") { newname = "Pablo Parker"; }
		if (currname == "Parling") { newname = "Perlo"; }
		if (currname == "Parsons") { newname = "Perkins"; }
		// Paul gives Pablo and Paulo gives Poulo. Paul does not match Paulo. Pablo is not a key on
		// its own; the two-word keys that start with Pablo need their second word as well.
		if (currname == "Paul") { newname = "Pablo"; }
		if (currname == "Peni") { newname = "Peti"; }
		if (currname == "Perenara") { newname = "Perinaka"; }
		if (currname == "Perese") { newname = "Pureece"; }
		// Perofeta and Perry both return Peter, and Parry, below, returns Perry. The Perry key is
		// never applied to Parry's result.
		if (currname == "Perofeta") { newname = "Peter"; }
		if (currname == "Perry") { newname = "Peter"; }
		if (currname == "Petaia") { newname = "Pita"; }
		if (currname == "Petti") { newname = "Pita"; }
		// Philip and Phipps map to each other, one line apart.
		if (currname == "Philip") { newname = "Phipps"; }
		if (currname == "Phipps") { newname = "Philip"; }
		if (currname == "Pierce") { newname = "Peace"; }
		if (currname == "Pieretto") { newname = "Peirre"; }
		if (currname == "Pleasants-Tate") { newname = "Pierce-Taylor"; }
		if (currname == "Pocock") { newname = "Peacock"; }
		// Pollard gives Polenta, and Polwart on the next line gives Pollard.
		if (currname == "Pollard") { newname = "Polenta"; }
		if (currname == "Polwart") { newname = "Pollard"; }
		// Powell gives Powers, while Proctor, a few lines below, gives Powell.
		if (currname == "Powell") { newname = "Powers"; }
		if (currname == "Prattley") { newname = "Preistly"; }
		if (currname == "Preston") { newname = "Presser"; }
		if (currname == "Prinsep") { newname = "Princeton"; }
		if (currname == "Proctor") { newname = "Powell"; }
		if (currname == "Pryor") { newname = "Pratt"; }
		if (currname == "Pulu") { newname = "Palua"; }
		if (currname == "Pablo Estelles") { newname = "Peblow Estallous"; }
		if (currname == "Paice") { newname = "Paycer"; }
		if (currname == "Painter") { newname = "Payntener"; }
		if (currname == "Palazzani") { newname = "Palizzini"; }
		if (currname == "Palframan") { newname = "Palfreemus"; }
		if (currname == "Palma-Newport") { newname = "Palmos-Newpark"; }
		if (currname == "Panico") { newname = "Panycor"; }
		// Parker gives Phillips and Phillips gives Pullen, while Papier, above, gives Parker.
		// Three inputs give three separate outcomes.
		if (currname == "Parker") { newname = "Phillips"; }
		if (currname == "Parkes") { newname = "Patel"; }
		if (currname == "Parry") { newname = "Perry"; }
		if (currname == "Pasquali") { newname = "Pesqualy"; }
		if (currname == "Patchell") { newname = "Pearson"; }
		// Paterson gives Parsons, and Parsons gives Perkins. Patterson, with a double t, gives
		// Perkins directly, so one letter in the input decides between Parsons and Perkins.
		if (currname == "Paterson") { newname = "Parsons"; }
		if (currname == "Patterson") { newname = "Perkins"; }
		if (currname == "Paulo") { newname = "Poulo"; }
		if (currname == "Payne") { newname = "Price"; }
		if (currname == "Pearce") { newname = "Pierceson"; }
		if (currname == "Peikrishvili") { newname = "Peikrishvily"; }
		if (currname == "Pennell") { newname = "Pendal"; }
		if (currname == "Penny") { newname = "Potter"; }
		if (currname == "Penxe") { newname = "Porter"; }
		if (currname == "Peters") { newname = "Pratt"; }
		if (currname == "Petersen") { newname = "Pugh"; }
		if (currname == "Peterson") { newname = "Pritchard"; }
		if (currname == "Phillips") { newname = "Pullen"; }
		if (currname == "Pisi") { newname = "Pizi"; }
		if (currname == "Piutau") { newname = "Peirutou"; }
		if (currname == "Pokomela") { newname = "Pokomila"; }
		if (currname == "Porecki") { newname = "Poreckay"; }
		if (currname == "Porter") { newname = "Partridge"; }
		if (currname == "Potgieter") { newname = "Potgytor"; }
		if (currname == "Pratichetti") { newname = "Preutichetty"; }
		if (currname == "Pretorius") { newname = "Pretoriuns"; }
		if (currname == "Price") { newname = "Priest"; }
		if (currname == "Priestland") { newname = "Parkinson"; }
		if (currname == "Prinsloo") { newname = "Prancelow"; }
		if (currname == "Prydie") { newname = "Prudie"; }
		if (currname == "Pupuma") { newname = "Pupumer"; }
		if (currname == "Purdy") { newname = "Pardie"; }
		if (currname == "Pyrgos") { newname = "Pirgus"; }
		// Quaglio is the only Q key. Every other Q input depends entirely on the database pass
		// under Q.
		if (currname == "Quaglio") { newname = "Quagleo"; }
		if (currname == "Ralepelle") { newname = "Raphael"; }
		if (currname == "Rangi") { newname = "Randy"; }
		if (currname == "Read") { newname = "Reede"; }
		if (currname == "Ready") { newname = "Reddy"; }
		if (currname == "Renata") { newname = "Renaldo"; }
		if (currname == "Renton") { newname = "Rintin"; }
		if (currname == "Retallick") { newname = "Retalli"; }
		// Reynolds gives Ryan, and Ryan, at the end of the R block, gives Ranger.
		if (currname == "Reynolds") { newname = "Ryan"; }
		if (currname == "Riccitelli") { newname = "Riceroni"; }
		if (currname == "Roach") { newname = "Reece"; }
		// Robertson gives Roberts, Roberts gives Rogers, and Robinson gives Robertson. A caller
		// passing Robinson receives Robertson, not Roberts.
		if (currname == "Robertson") { newname = "Roberts"; }
		if (currname == "Rodda") { newname = "Reddy"; }
		if (currname == "Romano") { newname = "Romeo"; }
		if (currname == "Rona") { newname = "Roma"; }
		if (currname == "Rossouw") { newname = "Roscoe"; }
		if (currname == "Ruru") { newname = "Rareri"; }
		if (currname == "R-Ruskin") { newname = "J-Roskeen"; }
		// Rae gives Reid, and Reid gives Reeds. Rea, Read, Ready and Rees are each separate short
		// keys with unrelated values.
		if (currname == "Rae") { newname = "Reid"; }
		if (currname == "Raffaele") { newname = "Raphaelen"; }
		if (currname == "Rampeta") { newname = "Rampeter"; }
		if (currname == "Ransom") { newname = "Ransamme"; }
		if (currname == "Rasolea") { newname = "Rasolia"; }
		if (currname == "Ratuniyarawa") { newname = "Rituniwarawar"; }
		if (currname == "Rawlins") { newname = "Rowlinsons"; }
		if (currname == "Rea") { newname = "Rayner"; }
		if (currname == "Rees") { newname = "Riley"; }
		if (currname == "Reid") { newname = "Reeds"; }
		if (currname == "Reidy") { newname = "Readman"; }
		if (currname == "Reinach") { newname = "Reinarckel"; }
		if (currname == "Rhodes") { newname = "Rice"; }
		if (currname == "Rhule") { newname = "Ruel"; }
		if (currname == "Rhys-Jones") { newname = "Regan-James"; }
		if (currname == "Rhys-Thomas") { newname = "Ryan-Williams"; }
		if (currname == "Ribbans") { newname = "Robbarens"; }
		if (currname == "Riccioni") { newname = "Ricky"; }
		if (currname == "Rieder") { newname = "Rueder"; }
		if (currname == "Rimmer") { newname = "Rindler"; }
		if (currname == "Ringrose") { newname = "Rindrove"; }
		if (currname == "Ritchie") { newname = "Richards"; }
		if (currname == "Rizzo") { newname = "Rozzy"; }
		if (currname == "Robb") { newname = "Roberto"; }
		if (currname == "Roberts") { newname = "Rogers"; }
		// The inner capital of McCoy is part of this hyphenated key and must match too. The value
		// switches that half to the Mac form.
		if (currname == "Robertson-McCoy") { newname = "Robson-MacKay"; }
		if (currname == "Robinson") { newname = "Robertson"; }
		if (currname == "Robshaw") { newname = "Richman"; }
		if (currname == "Robson") { newname = "Rowland"; }
		if (currname == "Rokoduguni") { newname = "Rockydugani"; }
		if (currname == "Ronaldson") { newname = "Relandson"; }
		if (currname == "Ross") { newname = "Rose"; }
		if (currname == "Roux") { newname = "Rooks"; }
		if (currname == "Rowan") { newname = "Roghen"; }
		if (currname == "Rowlands") { newname = "Richardson"; }
		if (currname == "Ruddock") { newname = "Rodley"; }
		if (currname == "Russell") { newname = "Rooney"; }
		if (currname == "Ruzza") { newname = "Razzors"; }
		if (currname == "Ryan") { newname = "Ranger"; }

		// S names start here, with a backtick key whose value drops the mark.
		if (currname == "Sa`aga") { newname = "Saegi"; }
		if (currname == "Sadie") { newname = "Sadler"; }
		if (currname == "Samu") { newname = "Sami"; }
		// Samuels gives Smith. Simmons and Swainston both give Samuels, and Simone gives Simmons.
		// A caller passing Simone ends at Simmons, one step along.
		if (currname == "Samuels") { newname = "Smith"; }
		// Sandell and Sanders map to each other on consecutive lines.
		if (currname == "Sandell") { newname = "Sanders"; }
		if (currname == "Sanders") { newname = "Sandell"; }
		if (currname == "Saumaki") { newname = "Sumika"; }
		if (currname == "Sauni") { newname = "Sionne"; }
		if (currname == "Savea") { newname = "Saveli"; }
		if (currname == "Schickerling") { newname = "Snickers"; }
		if (currname == "Schreuder") { newname = "Shroedinger"; }
		if (currname == "Scott-Young") { newname = "Sam-Adams"; }
		if (currname == "Scrafton") { newname = "Scarfer"; }
		if (currname == "Seiuli") { newname = "Saalili"; }
		if (currname == "Senatla") { newname = "Santner"; }
		if (currname == "Senatore") { newname = "Sandler"; }
		if (currname == "Seu") { newname = "Sui"; }
		if (currname == "Shields") { newname = "Shifter"; }
		if (currname == "Shigeno") { newname = "Shinjuki"; }
		if (currname == "Simmons") { newname = "Samuels"; }
		if (currname == "Simone") { newname = "Simmons"; }
		// Sio gives Seu, and Seu, a few lines up, gives Sui.
		if (currname == "Sio") { newname = "Seu"; }
		if (currname == "Sione") { newname = "Sam"; }
		if (currname == "Skosan") { newname = "Skoda"; }
		if (currname == "Slipper") { newname = "Skippy"; }
		if (currname == "Smit") { newname = "Smart"; }
		if (currname == "Snowden") { newname = "Snowfall"; }
		if (currname == "Snyman") { newname = "Sniper"; }
		if (currname == "Sopoaga") { newname = "Soleaga"; }
		if (currname == "Sorovi") { newname = "Serebi"; }
		if (currname == "Speight") { newname = "Spittle"; }
		if (currname == "Squire") { newname = "Skittle"; }
		if (currname == "Staniforth") { newname = "Stanley"; }
		if (currname == "Stassen") { newname = "Stafford"; }
		if (currname == "Steenkamp") { newname = "Stanford"; }
		if (currname == "Stevenson") { newname = "Stephens"; }
		if (currname == "Stighling") { newname = "Styles"; }
		if (currname == "Strange") { newname = "Start"; }
		if (currname == "Stratton") { newname = "Smarton"; }
		if (currname == "Sullivan") { newname = "Sutton"; }
		if (currname == "Swain") { newname = "Swann"; }
		if (currname == "Swinton") { newname = "Sweeny"; }
		// Sánchez has an accented second letter. Its first letter S is unaffected, so the database
		// search still runs under S before this entry applies.
		if (currname == "Sánchez") { newname = "Sancho"; }
		if (currname == "Sage") { newname = "Swift"; }
		if (currname == "Saili") { newname = "Sayly"; }
		if (currname == "Salmon") { newname = "Samson"; }
		if (currname == "Salvi") { newname = "Salvey"; }
		if (currname == "Santamaria") { newname = "Santimarnina"; }
		if (currname == "Sarto") { newname = "Sardi"; }
		if (currname == "Saulo") { newname = "Sowler"; }
		if (currname == "Savage") { newname = "Salver"; }
		if (currname == "Scannell") { newname = "Skinner"; }
		if (currname == "Schatz") { newname = "Schetzer"; }
		if (currname == "Schoeman") { newname = "Steadman"; }
		// Scholes gives Scott, and Scott, three lines down, gives Schofield.
		if (currname == "Scholes") { newname = "Scott"; }
		if (currname == "Scholtz") { newname = "Schiltzer"; }
		if (currname == "Schonert") { newname = "Schonardt"; }
		if (currname == "Scott") { newname = "Schofield"; }
		if (currname == "Screech") { newname = "Skreachen"; }
		if (currname == "Scully") { newname = "Skaller"; }
		if (currname == "Sekekete") { newname = "Sikiteti"; }
		if (currname == "Sexton") { newname = "Suxston"; }
		if (currname == "Seymour") { newname = "Seimoure"; }
		if (currname == "Sgarbi") { newname = "Sgerby"; }
		if (currname == "Shanahan") { newname = "Shenaghan"; }
		if (currname == "Sharples") { newname = "Shurpe"; }
		if (currname == "Sherry") { newname = "Sherlie"; }
		if (currname == "Shilcock") { newname = "Shilton"; }
		if (currname == "Shingler") { newname = "Shingleton"; }
		if (currname == "Short") { newname = "Shotter"; }
		// Simmonds gives Simpson, and Simpson on the next line gives Simms. Simmons, without the
		// d, is a different key and returns Samuels.
		if (currname == "Simmonds") { newname = "Simpson"; }
		if (currname == "Simpson") { newname = "Simms"; }
		if (currname == "Sinckler") { newname = "Slinckor"; }
		if (currname == "Singleton") { newname = "Singleman"; }
		if (currname == "Sinoti") { newname = "Sinnoli"; }
		if (currname == "Sisi") { newname = "Sissy"; }
		if (currname == "Sithole") { newname = "Sitter"; }
		if (currname == "Skelton") { newname = "Skaltern"; }
		if (currname == "Skinner") { newname = "Sinker"; }
		// Slade gives Slater, and Slater on the next line gives Sutton, the same value Sullivan
		// produces.
		if (currname == "Slade") { newname = "Slater"; }
		if (currname == "Slater") { newname = "Sutton"; }
		if (currname == "Sloan") { newname = "Slowerns"; }
		if (currname == "Small-Smith") { newname = "Smart-Simms"; }
		if (currname == "Smallbone") { newname = "Smallerburne"; }
		// Tracing the loop's example: with rows Smyth, Smythe and Smithers and a minimum of 1, the
		// database pass picks Smythe. This entry then replaces that pick, so Smith always returns
		// Smithers, whatever the rows or the minimum.
		if (currname == "Smith") { newname = "Smithers"; }
		if (currname == "Socino") { newname = "Sicini"; }
		if (currname == "Solomona") { newname = "Solymanner"; }
		if (currname == "Sowrey") { newname = "Sower"; }
		if (currname == "Spencer") { newname = "Spears"; }
		if (currname == "Sperandio") { newname = "Spendario"; }
		if (currname == "Spurling") { newname = "Sterling"; }
		// Stander gives Sanderson, and Stanley gives Sander, while Staniforth, earlier, gives
		// Stanley.
		if (currname == "Stander") { newname = "Sanderson"; }
		if (currname == "Stanley") { newname = "Sander"; }
		if (currname == "Steele") { newname = "Stone"; }
		if (currname == "Steenson") { newname = "Seanson"; }
		if (currname == "Stelling") { newname = "Stafford"; }
		if (currname == "Stephenson") { newname = "Stevens"; }
		// Stewart gives Strong, Strong gives Speed, Stockdale gives Stuart, and Stuart gives
		// Snell. A caller's result never moves more than one link along these chains.
		if (currname == "Stewart") { newname = "Strong"; }
		if (currname == "Steyn") { newname = "Steiner"; }
		if (currname == "Stockdale") { newname = "Stuart"; }
		if (currname == "Stokes") { newname = "Storey"; }
		if (currname == "Stooke") { newname = "Stookersuns"; }
		if (currname == "Strachan") { newname = "Stracker"; }
		if (currname == "Strauss") { newname = "Strouse"; }
		if (currname == "Street") { newname = "Stark"; }
		if (currname == "Stringer") { newname = "Stringerman"; }
		if (currname == "Strong") { newname = "Speed"; }
		if (currname == "Stuart") { newname = "Snell"; }
		if (currname == "Summerhill") { newname = "Simons"; }
		if (currname == "Suter") { newname = "Styles"; }
		if (currname == "Sutherland") { newname = "Southern"; }
		if (currname == "Swainston") { newname = "Samuels"; }
		if (currname == "Swanepoel") { newname = "Speight"; }
		if (currname == "Swart") { newname = "Swash"; }
		if (currname == "Sweet") { newname = "Swain"; }
		if (currname == "Sweetnam") { newname = "Sunderland"; }
		if (currname == "Sweil") { newname = "Swellers"; }
		if (currname == "Swinson") { newname = "Swanson"; }
		if (currname == "Symons") { newname = "Simmunds"; }
		// The T names start with backtick keys such as this one, whose values drop the mark.
		if (currname == "Ta`avao") { newname = "Toeva"; }
		if (currname == "Talakai") { newname = "Taleki"; }
		if (currname == "Taliauli") { newname = "Talua"; }
		if (currname == "Tamanivalu") { newname = "Timavula"; }
		if (currname == "Tambwe") { newname = "Tambo"; }
		if (currname == "Tamoaieta") { newname = "Tomatalele"; }
		if (currname == "Tamura") { newname = "Tamua"; }
		if (currname == "Tanaka") { newname = "Tanahiro"; }
		if (currname == "Taramai") { newname = "Temurua"; }
		if (currname == "Tatekawa") { newname = "Temuka"; }
		if (currname == "Taufua") { newname = "Tefafea"; }
		if (currname == "Taukei`aho") { newname = "Tukaleli"; }
		if (currname == "Taumateine") { newname = "Tamafifi"; }
		if (currname == "Tawake") { newname = "Tewaka"; }
		if (currname == "Teaupa") { newname = "Teapepe"; }
		if (currname == "Tela") { newname = "Talla"; }

		// Thomson gives Thomas. Taylor and Thomas, further down, map to each other, so the Thomas
		// output here is one that the Taylor key also produces.
		if (currname == "Thomson") { newname = "Thomas"; }
		if (currname == "Timani") { newname = "Timua"; }
		if (currname == "Timu") { newname = "Timo"; }
		if (currname == "Todd") { newname = "Ted"; }
		// This two-word key maps to a single word, so a result may have fewer words than its
		// input.
		if (currname == "Toiroa Tahuriorangi") { newname = "Turangi"; }
		if (currname == "Tokolahi") { newname = "Tokaroa"; }
		if (currname == "Tokunaga") { newname = "Tokara"; }
		// Tomkinson gives Thompson, Tompkins gives Tomkinson, and Thompson gives Tucker. A caller
		// passing Tompkins receives Tomkinson and goes no further.
		if (currname == "Tomkinson") { newname = "Thompson"; }
		if (currname == "Toomaga-Allen") { newname = "Tamua-Ardern"; }
		if (currname == "Toua") { newname = "Tua"; }
		// Tua and Toua swap the same way. Toua gives Tua, and Tua gives Toua.
		if (currname == "Tua") { newname = "Toua"; }
		if (currname == "Tuculet") { newname = "Tukey"; }
		if (currname == "Tui") { newname = "Tuki"; }
		if (currname == "Tuiloma") { newname = "Tuimoala"; }
		if (currname == "Tuipulotu") { newname = "Timuani"; }
		if (currname == "Tupou") { newname = "Tupu"; }
		if (currname == "Tuttle") { newname = "Tipple"; }
		// A single letter and a hyphen lead this key, and the value keeps that shape.
		if (currname == "T-Halaifonua") { newname = "T-Salitonua"; }
		if (currname == "Tagicakibau") { newname = "Tigacikabua"; }
		if (currname == "Tagive") { newname = "Tegave"; }
		if (currname == "Taione") { newname = "Taeoners"; }
		// Tait gives Todd, and Todd, earlier in the block, gives Ted.
		if (currname == "Tait") { newname = "Todd"; }
		if (currname == "Takulua") { newname = "Tukilua"; }
		if (currname == "Tapuai") { newname = "Tupuia"; }
		if (currname == "Tarus") { newname = "Toras"; }
		// Here the backtick stays in the value, Tuofite`e. A backtick passes the cleanup
		// untouched, since only commas and straight apostrophes are replaced.
		if (currname == "Taufete`e") { newname = "Tuofite`e"; }
		if (currname == "Taute") { newname = "Toutenes"; }
		if (currname == "Taylor") { newname = "Thomas"; }
		if (currname == "Tebaldi") { newname = "Tibeldi"; }
		if (currname == "Tenga") { newname = "Tang"; }
		// Te`o gives Ti`e, again with the backtick kept in the value and returned as written.
		if (currname == "Te`o") { newname = "Ti`e"; }
		if (currname == "Thacker") { newname = "Thatcher"; }
		if (currname == "Thomas") { newname = "Taylor"; }
		if (currname == "Thompson") { newname = "Tucker"; }
		if (currname == "Thompson-Stringer") { newname = "Thomas-Strange"; }
		if (currname == "Thompstone") { newname = "Thomason"; }
		if (currname == "Thorley") { newname = "Tanner"; }
		// Thornbury gives Townsend, and Townsend gives Townley.
		if (currname == "Thornbury") { newname = "Townsend"; }
		if (currname == "Thornton") { newname = "Thurston"; }
		if (currname == "Thrush") { newname = "Thrashton"; }
		if (currname == "Thyer") { newname = "Thyne"; }
		if (currname == "Tikoirotuma") { newname = "Tokiritome"; }
		if (currname == "Timmins") { newname = "Tinnings"; }
		if (currname == "Tipuric") { newname = "Typuruck"; }
		if (currname == "Tolofua") { newname = "Tolefuo"; }
		if (currname == "Tompkins") { newname = "Tomkinson"; }
		if (currname == "Toner") { newname = "Tanerman"; }
		if (currname == "Tonks") { newname = "Tank"; }
		if (currname == "Toolis") { newname = "Tellos"; }
		if (currname == "Toomua") { newname = "Temous"; }
		if (currname == "Tovey") { newname = "Tivey"; }
		if (currname == "Townsend") { newname = "Townley"; }
		if (currname == "Tracy") { newname = "Trackley"; }
		if (currname == "Traore") { newname = "Treora"; }
		if (currname == "Treadwell") { newname = "Treadmond"; }
		if (currname == "Treviranus") { newname = "Trevors"; }
		if (currname == "Trimble") { newname = "Thimbler"; }
		if (currname == "Trinder") { newname = "Tindle"; }
		if (currname == "Tuala") { newname = "Tolua"; }
		if (currname == "Tuilagi") { newname = "Toluiga"; }
		if (currname == "Tuitavake") { newname = "Toatevoka"; }
		// Turnbull gives Turner, and Turner on the next line gives Tramill.
		if (currname == "Turnbull") { newname = "Turner"; }
		if (currname == "Turner") { newname = "Tramill"; }
		if (currname == "Twelvetrees") { newname = "Tweedy"; }
		if (currname == "Twomey") { newname = "Twombly"; }
		if (currname == "Uchida") { newname = "Uchiro"; }
		if (currname == "Uelese") { newname = "Uelili"; }
		if (currname == "Ulengo") { newname = "Ulonga"; }
		// Umaga-Jensen gives a value whose first half is Ulengo, which is itself a key on the
		// previous line returning Ulonga. A key is never applied to part of a value.
		if (currname == "Umaga-Jensen") { newname = "Ulengo-Jonson"; }
		if (currname == "Underhill") { newname = "Underwood"; }
		if (currname == "Uys") { newname = "Uno"; }
		// Va`a drops its backtick in the value Vea.
		if (currname == "Va`a") { newname = "Vea"; }
		if (currname == "Vailanu") { newname = "Vali"; }
		// Valetini, Vickers and, in hyphenated form, Verity-Amm all produce values built on
		// Valentine.
		if (currname == "Valetini") { newname = "Valentine"; }
		// Vanzati returns Van. The particle-led Van keys below are unrelated, and each must match
		// in full.
		if (currname == "Vanzati") { newname = "Van"; }
		if (currname == "Vella") { newname = "Volli"; }
		if (currname == "Verity-Amm") { newname = "Valentine-Anne"; }
		// Vermaak and Vermeulen both become Vermont, just as Coltman, Cottrell and Crotty all
		// become Cotter. The table maps many inputs to one value, so two different real names can
		// end up with the same generated surname.
		if (currname == "Vermaak") { newname = "Vermont"; }
		if (currname == "Vermeulen") { newname = "Vermont"; }
		if (currname == "Viljoen") { newname = "Vermillon"; }
		if (currname == "Visagie") { newname = "Visace"; }
		if (currname == "Vorster") { newname = "Vista"; }
		if (currname == "Vosloo") { newname = "Vislee"; }
		if (currname == "Vui") { newname = "Vuna"; }
		// This key uses a lowercase van der and matches only that casing. Its value keeps the
		// lowercase van but changes der to dor.
		if (currname == "van der Flier") { newname = "van dor Brook"; }
		// Second van der Merwe entry. Being lower in the table, it overrides the van der Marco
		// value near the top, so this input comes back as Van dor Moore.
		if (currname == "van der Merwe") { newname = "Van dor Moore"; }
		// van der Merwe, Van Der Merwe and Van-Der-Merwe are three different keys. Case, spacing
		// and hyphens all have to match the input exactly for an entry to apply.
		if (currname == "Van Der Merwe") { newname = "Van Der Meyden"; }
		// Van Der Sluys and Van Der Spuy use the capitalised particle form. A lowercase van der
		// input matches neither of them.
		if (currname == "Van Der Sluys") { newname = "Van Der Stelt"; }
		if (currname == "Van Der Spuy") { newname = "Van Der Son"; }
		// van Jaarsveld is keyed in lowercase only, so Van Jaarsveld is caught by no entry.
		if (currname == "van Jaarsveld") { newname = "van Jansson"; }
		if (currname == "Van Rooyen") { newname = "Van Roy"; }
		if (currname == "Van Schalkwyk") { newname = "Van Schuyver"; }
		if (currname == "Van Vuuren") { newname = "Van Vorce"; }
		if (currname == "Van Wyk") { newname = "Van Winkle"; }
		if (currname == "Van-Der-Merwe") { newname = "Van-Der-Maas"; }
		// Van-Velze returns Van-Dyke. The hyphenated Van keys match only input with hyphens in the
		// same places.
		if (currname == "Van-Velze") { newname = "Van-Dyke"; }
		if (currname == "Veainu") { newname = "Veber"; }
		if (currname == "Vellacott") { newname = "Vallicotter"; }
		if (currname == "Velleman") { newname = "Velleson"; }
		if (currname == "Venditti") { newname = "Vecchiarelli"; }
		if (currname == "Venter") { newname = "Vedros"; }
		if (currname == "Vernon") { newname = "Vincent"; }
		if (currname == "Vickers") { newname = "Valentine"; }
		if (currname == "Vidima") { newname = "Vidomi"; }
		if (currname == "Violi") { newname = "Vela"; }
		if (currname == "Visser") { newname = "Vidas"; }
		if (currname == "Vulindlu") { newname = "Vilindli"; }
		if (currname == "Vunipola") { newname = "Vunarpilue"; }
		if (currname == "Vunisa") { newname = "Viera"; }
		if (currname == "Wainui") { newname = "Wainuiamata"; }
		// Walden gives Walker and Walker gives Wahl, while the hyphenated Walker-Leawere gives a
		// value that starts with Walden.
		if (currname == "Walden") { newname = "Walker"; }
		if (currname == "Walker-Leawere") { newname = "Walden-Lewis"; }
		if (currname == "Warner") { newname = "Wanderer"; }
		if (currname == "Warren-Vosayaco") { newname = "Warner-Vasace"; }
		if (currname == "Weber") { newname = "Weburn"; }
		// Weeks, Wykes and Wells all return West. West is not itself a key.
		if (currname == "Weeks") { newname = "West"; }
		if (currname == "Whitehead") { newname = "Whitburn"; }
		if (currname == "Whitelock") { newname = "Whitmore"; }
		if (currname == "Wilkin") { newname = "Wilkinson"; }
		if (currname == "Winnaar") { newname = "Weenar"; }
		if (currname == "Woonton") { newname = "Winter"; }
		if (currname == "Wykes") { newname = "West"; }
		if (currname == "Wade") { newname = "Wood"; }
		if (currname == "Waldouck") { newname = "Walby"; }
		if (currname == "Waldrom") { newname = "Walburg"; }
		if (currname == "Walker") { newname = "Wahl"; }
		if (currname == "Wallace") { newname = "Walls"; }
		if (currname == "Waller") { newname = "Walin"; }
		if (currname == "Warburton") { newname = "Walterson"; }
		// Ward gives Wallace, and Wallace, three lines up, gives Walls.
		if (currname == "Ward") { newname = "Wallace"; }
		if (currname == "Warren") { newname = "Ware"; }
		if (currname == "Warwick") { newname = "Washington"; }
		if (currname == "Watkin") { newname = "Watts"; }
		if (currname == "Watson") { newname = "Watkins"; }
		if (currname == "Webb") { newname = "Webster"; }
		if (currname == "Webber") { newname = "Weller"; }
		if (currname == "Wegner") { newname = "Wagnerson"; }
		if (currname == "Weir") { newname = "Weis"; }
		if (currname == "Welch") { newname = "Walsh"; }
		if (currname == "Welemu") { newname = "Wilimo"; }
		if (currname == "Wells") { newname = "West"; }
		// White gives Whitely, one e short of the Whiteley key on the next line, which gives
		// Whyte. White's result is never looked up again, so the near match has no effect.
		if (currname == "White") { newname = "Whitely"; }
		if (currname == "Whiteley") { newname = "Whyte"; }
		if (currname == "Whitten") { newname = "Whittorn"; }
		if (currname == "Wiese") { newname = "Wieg"; }
		if (currname == "Wigglesworth") { newname = "Whittaker"; }
		if (currname == "Willemse") { newname = "Willemssen"; }
		// Williams gives Wilson, and Wilson gives Wilbert.
		if (currname == "Williams") { newname = "Wilson"; }
		if (currname == "Williamson") { newname = "Willburn"; }
		if (currname == "Willis") { newname = "Willeby"; }
		if (currname == "Willison") { newname = "Wilcox"; }
		if (currname == "Wilson") { newname = "Wilbert"; }
		if (currname == "Witty") { newname = "Wyttie"; }
		// Wade gives Wood, Wood gives Woodhouse, and Woodburn gives Woods, so these three inputs
		// produce three distinct outputs.
		if (currname == "Wood") { newname = "Woodhouse"; }
		if (currname == "Woodburn") { newname = "Woods"; }
		if (currname == "Woodward") { newname = "Woolley"; }
		if (currname == "Wooton") { newname = "Worden"; }
		if (currname == "Wray") { newname = "Wren"; }
		// Wright gives Wynn, while Wynne, a different key, gives Wayne.
		if (currname == "Wright") { newname = "Wynn"; }
		if (currname == "Wyles") { newname = "Whelan"; }
		if (currname == "Wyn-Jones") { newname = "Wyn-Jaques"; }
		if (currname == "Wynne") { newname = "Wayne"; }
		// Xoli is the only X key and returns Xu. Mxoli in the M block returns Max; the shared
		// ending does not link the two.
		if (currname == "Xoli") { newname = "Xu"; }
		if (currname == "Yarde") { newname = "Yacob"; }
		if (currname == "Yawayawa") { newname = "Yakayaka"; }
		if (currname == "Yeandle") { newname = "Youndle"; }
		if (currname == "Young") { newname = "Yates"; }
		if (currname == "Youngs") { newname = "Yorke"; }
		// Zani, Zanini and Zanni are three distinct keys with three distinct values, each matched
		// only by its full spelling.
		if (currname == "Zani") { newname = "Zeni"; }
		if (currname == "Zanini") { newname = "Zendini"; }
		if (currname == "Zanni") { newname = "Zenny"; }
		if (currname == "Zanusso") { newname = "Zenussi"; }
		if (currname == "Zebo") { newname = "Zeber"; }
		if (currname == "Zeilinga") { newname = "Zellinger"; }
		// Zona is the last entry. At this point newname holds a table value, the database pick or
		// currname, and all three go through the same cleanup.
		if (currname == "Zona") { newname = "Zonzo"; }

		//clean name
		newname = newname.Replace(",", string.Empty);
		// This cleanup runs after the table, so it touches every result: a database name, a table
		// value, or currname returned unchanged. Commas are dropped outright, so a stored Smith,
		// Jr would leave as Smith Jr with the space kept. Each straight apostrophe becomes a
		// backtick, so the Fe'esillevers value leaves as Fe`esillevers. The table keys are
		// compared with the raw currname before any of this happens. A key must therefore be
		// spelled the way callers pass the name in, not in this cleaned form. Only the straight
		// apostrophe is rewritten; other apostrophe-like marks in a result pass through as they
		// are.
		newname = newname.Replace("'", "`");

		// The caller always gets the cleaned form, even of an unchanged name. If no row qualifies
		// and no entry matches, an input O'Neill comes back as O`Neill.
		return newname;

	}

	//double single quotes so a value can sit inside an SQL string literal
	static string escapeSqlLiteral(string value)
	{
		// Doubling each single quote is how standard SQL writes a quote inside a quoted literal.
		// O'Brien becomes O''Brien, and even a lone quote used as firstletter stays inside its
		// literal as two quotes. No other character is changed. A null value returns null, which
		// C# string concatenation treats as empty. A null country sent with forcefromcountry true
		// is therefore compared with an empty literal.
		return value == null ? null : value.Replace("'", "''");
	}



}
