/*
 * Picks a substitute first name for currname. It queries a table of first names for entries with
 * the same first character, optionally only those for one country, and keeps the candidate whose
 * CalcLevenshteinDistance from currname is lowest while still above a minimum. A fixed table of
 * exact-match overrides then replaces that choice for listed names, whatever the query returned.
 * Last, commas are stripped and straight apostrophes become backticks before the name is returned.
 * The query goes through ui.dbnames.BasicQueryReturnArrayList and the distance through
 * CalcLevenshteinDistance, both defined elsewhere in the partial class.
 */
using System;
	
	using System.Collections;

using UnityEngine;
using UnityEngine.UI;


public partial class uiMainLoop : MonoBehaviour 
{

	/// <summary>
	/// Returns a name close to currname but not too close: candidates need a distance strictly
	/// above min_LevenshteinDistance. country is used only when forcefromcountry is true. If
	/// nothing qualifies and no override matches, currname itself comes back, cleaned of commas and
	/// apostrophes. currname must be non-null and at least one character long, because its first
	/// character is read unconditionally.
	/// </summary>
	string getSimilarFirstName(string currname, int min_LevenshteinDistance, string country, bool forcefromcountry)
	{
		// Serves as scratch for each candidate inside the loop and is reassigned from similarname2
		// after it, so its starting value only matters when the loop body never runs.
		string similarname = currname;
		// Holds the best candidate found so far; defaulting to currname means a query with no
		// qualifying row yields the input name unchanged.
		string similarname2 = currname;

		// Takes exactly one char from index 0. An empty currname makes this constructor throw
		// ArgumentOutOfRangeException, and a null one throws on ToCharArray, so callers must pass
		// a real name.
		string firstletter = new String(currname.ToCharArray(),0,1);
		// Doubles any single quote, the standard SQL way to write a quote inside a quoted literal,
		// so a leading apostrophe cannot end the string literal early.
		string safefirstletter = firstletter.Replace("'", "''");

		// The trailing % makes LIKE match every name that begins with that character, so only
		// same-initial candidates are ranked; e.g. "Sam" searches names LIKE 'S%'.
		string getstuff = "SELECT name FROM countryfirstnames WHERE name LIKE '"+safefirstletter+"%';";


		// When forcing by country the whole query is rebuilt with an extra country filter;
		// otherwise names from every country are considered.
		if (forcefromcountry == true)
		{
			// The ?? turns a null country into an empty string before escaping, so Replace never
			// runs on null; quotes are doubled the same way as the first letter.
			string safecountry = (country ?? string.Empty).Replace("'", "''");
			// Both conditions must hold: the row's country equals the escaped value and its name
			// starts with the same character as currname.
			getstuff = "SELECT name FROM countryfirstnames WHERE country = '"+safecountry+"' AND name LIKE '"+safefirstletter+"%';";
		}

		// This fresh list is replaced on the next line by whatever the query returns, so its own
		// contents are never read.
		ArrayList arlist = new ArrayList();

		// Each element of the result is read below as a row list whose index 0 holds the selected
		// name column.
		arlist = ui.dbnames.BasicQueryReturnArrayList(getstuff);

		// Reused for every candidate's distance.
		int Lev_Dist = 0;
		// Starts far above any realistic distance so the first candidate that clears the minimum
		// always replaces it.
		int min_dist = 1000000;

		// With zero rows the loop is skipped and the pre-override result stays currname.
		if (arlist.Count > 0) 
		{

			// Rows are visited in the order the query returned them, which decides ties below.
			for (int i = 0; i < arlist.Count; i++) 
			{

				// The new list is immediately discarded by the cast on the next line; each row
				// must be an ArrayList or the cast throws InvalidCastException.
				ArrayList ar0 = new ArrayList ();
				ar0 = (ArrayList)arlist [i];

				// ToString on column 0 gives the candidate name; similarname is only scratch here
				// and is overwritten after the loop.
				similarname = ar0 [0].ToString ();
				// Distance between the input and this candidate, computed by
				// CalcLevenshteinDistance.
				Lev_Dist = CalcLevenshteinDistance(currname, similarname);
				// Keeps a candidate only if it is strictly closer than the best so far and
				// strictly farther than the minimum. Example with minimum 1 and returned distances
				// 0, 1, 3, 2, 2: the 0 and 1 fail the second test, 3 becomes best, the first 2
				// beats it, and the second 2 is not strictly smaller, so the earlier of two tied
				// rows wins.
				if (Lev_Dist < min_dist && Lev_Dist > min_LevenshteinDistance)
				{
					// min_dist and similarname2 are updated together so the stored name always
					// matches the stored distance.
					min_dist = Lev_Dist;
					similarname2 = similarname;
				}
			}
		}


		// Result of the distance search: either the best qualifying candidate or currname when
		// none qualified.
		similarname = similarname2;

		// From here every test compares the original currname, never the current similarname, so
		// overrides do not chain. All of them run with no early exit, so when a key appears twice
		// the later assignment is what remains. Comparison with == is ordinal and case-sensitive,
		// so "aaron" or an unaccented "Agustin" does not match. The overrides ignore country,
		// forcefromcountry and min_LevenshteinDistance, and they replace whatever the query found.
		if (currname == "Aaron")
			similarname = "Andy";
		// Adam gives Alex while Alex gives Axel further down; since each test reads currname, Adam
		// stays Alex and is not passed on to Axel.
		if (currname == "Adam")
			similarname = "Alex";
		if (currname == "Adriaan")
			similarname = "Aiden";
		if (currname == "Agustín")
			similarname = "Augusto";
		if (currname == "Ahsee")
			similarname = "Agsea";
		if (currname == "Aidan")
			similarname = "Adam";
		if (currname == "Aj")
			similarname = "Adam";
		if (currname == "Aki")
			similarname = "Ackee";
		if (currname == "Akihito")
			similarname = "Akihiro";
		if (currname == "Akira")
			similarname = "Akea";
		if (currname == "Akker")
			similarname = "Archer";
		if (currname == "Alafoti")
			similarname = "Alofate";
		if (currname == "Alan")
			similarname = "Arthur";
		if (currname == "Alandre")
			similarname = "Alambre";
		if (currname == "Alasdair")
			similarname = "Alasder";
		// Alasdair is tested first and gives Alasder; Alistair then gives Alasdair itself,
		// unaffected by the earlier entry because the input, not the output, is compared.
		if (currname == "Alistair")
			similarname = "Alasdair";
		if (currname == "Alberto")
			similarname = "Alderta";
		if (currname == "Alec")
			similarname = "Aaron";
		if (currname == "Aled")
			similarname = "Aladro";
		if (currname == "Alessandro")
			similarname = "Alassmander";
		if (currname == "Alex")
			similarname = "Axel";
		if (currname == "Alexander")
			similarname = "Andrew";
		if (currname == "Alexandru")
			similarname = "Axelandor";
		if (currname == "Ali")
			similarname = "Aeli";
		if (currname == "Allan")
			similarname = "Alexander";
		if (currname == "Ally")
			similarname = "Ali";
		if (currname == "Alofa")
			similarname = "Alefo";
		if (currname == "Alshaun")
			similarname = "Alshane";
		if (currname == "Alun")
			similarname = "Austin";
		if (currname == "Amanaki")
			similarname = "Atenaki";
		if (currname == "Anaru")
			similarname = "Andrew";
		if (currname == "Andrea")
			similarname = "Amdre";
		if (currname == "Andrei")
			similarname = "Amdraye";
		if (currname == "Andrew")
			similarname = "Albert";
		if (currname == "Andries")
			similarname = "Albert";
		if (currname == "André")
			similarname = "Andy";
		if (currname == "Andy")
			similarname = "Aiden";
		if (currname == "Angelo")
			similarname = "Anglea";
		if (currname == "Angus")
			similarname = "Alan";
		if (currname == "Anthony")
			similarname = "Arthur";
		if (currname == "Anton")
			similarname = "Allen";
		if (currname == "Antonio")
			similarname = "Anthony";
		if (currname == "Aphiwe")
			similarname = "Api";
		if (currname == "Apisalome")
			similarname = "Apesalane";
		if (currname == "Armandt")
			similarname = "Arndant";
		if (currname == "Ardie")
			similarname = "Arnold";
		if (currname == "Aseli")
			similarname = "Asale";
		if (currname == "Asaeli")
			similarname = "Asifo";
		if (currname == "Asafo")
			similarname = "Asefi";
		if (currname == "Ashley")
			similarname = "Alec";
		if (currname == "Ashton")
			similarname = "Ashtane";
		if (currname == "Ash")
			similarname = "Aston";
		if (currname == "Ashlon")
			similarname = "Aaron";
		if (currname == "Atu")
			similarname = "Ali";
		if (currname == "Augustine")
			similarname = "Angus";
		// Start of names beginning with B.
		if (currname == "Barry")
			similarname = "Burry";
		if (currname == "Bautista")
			similarname = "Bradley";
		if (currname == "Baylin")
			similarname = "Bayley";
		if (currname == "Beauden")
			similarname = "Bradey";
		if (currname == "Benjamín")
			similarname = "Bernard";
		if (currname == "Bernard")
			similarname = "Ben";
		// Blade and Blake map to each other. Tracing "Blade": this test sets Blake, and the next
		// test still compares currname "Blade", so it is false and the result stays Blake.
		if (currname == "Blade")
			similarname = "Blake";
		if (currname == "Blake")
			similarname = "Blade";
		if (currname == "Bongi")
			similarname = "Ben";
		if (currname == "Brandon")
			similarname = "Bernard";
		if (currname == "Braydon")
			similarname = "Brathe";
		if (currname == "Brodie")
			similarname = "Billy";
		if (currname == "Burger")
			similarname = "Bumper";
		if (currname == "Belisario")
			similarname = "Belaseria";
		if (currname == "Ben")
			similarname = "Bill";
		if (currname == "Beno")
			similarname = "Banoe";
		if (currname == "Berton")
			similarname = "Bartan";
		if (currname == "Bill")
			similarname = "Bob";
		if (currname == "Billy")
			similarname = "Bobby";
		if (currname == "Biyi")
			similarname = "Beya";
		if (currname == "Blaine")
			similarname = "Bleine";
		if (currname == "Blair")
			similarname = "Blear";
		if (currname == "Bobby")
			similarname = "Billy";
		if (currname == "Boom")
			similarname = "Broome";
		if (currname == "Braam")
			similarname = "Bream";
		if (currname == "Brad")
			similarname = "Buster";
		if (currname == "Bradley")
			similarname = "Braden";
		if (currname == "Brendan")
			similarname = "Brooklyn";
		if (currname == "Brendon")
			similarname = "Braidan";
		if (currname == "Brett")
			similarname = "Bill";
		if (currname == "Brian")
			similarname = "Bert";
		if (currname == "Brok")
			similarname = "Bruck";
		if (currname == "Bruce")
			similarname = "Ben";
		if (currname == "Bryan")
			similarname = "Brayen";
		if (currname == "Bryce")
			similarname = "Bruce";
		if (currname == "Bryn")
			similarname = "Bob";
		if (currname == "Bundee")
			similarname = "Bandii";
		if (currname == "Byron")
			similarname = "Barnaby";
		// Start of names beginning with C.
		if (currname == "Callum")
			similarname = "Connor";
		if (currname == "Calum")
			similarname = "Conor";
		if (currname == "Caleb")
			similarname = "Carlton";
		if (currname == "Carlò")
			similarname = "Carlton";
		if (currname == "Caylib")
			similarname = "Carter";
		if (currname == "Chance")
			similarname = "Choice";
		// Unlike the query, which only returns candidates sharing currname's first character, an
		// override may change the initial; Chiliboy becomes Hotpot.
		if (currname == "Chiliboy")
			similarname = "Hotpot";
		if (currname == "Christiaan")
			similarname = "Kristo";
		if (currname == "Codie")
			similarname = "Cade";
		if (currname == "Coenie")
			similarname = "Conner";
		if (currname == "Colby")
			similarname = "Corey";
		if (currname == "Connal")
			similarname = "Conner";
		if (currname == "Conraad")
			similarname = "Cooper";
		if (currname == "Cornè")
			similarname = "Conrad";
		if (currname == "Courtnall")
			similarname = "Courtnay";
		if (currname == "Curtis")
			similarname = "Cade";
		if (currname == "Curwin")
			similarname = "Curley";
		if (currname == "Cyle")
			similarname = "Clyde";
		if (currname == "Cameron")
			similarname = "Chris";
		if (currname == "Campese")
			similarname = "Cenpasi";
		if (currname == "Caolin")
			similarname = "Christopher";
		if (currname == "Carl")
			similarname = "Caleb";
		if (currname == "Carlo")
			similarname = "Cerla";
		if (currname == "Cathal")
			similarname = "Cethele";
		if (currname == "Charles")
			similarname = "Cameron";
		if (currname == "Charlie")
			similarname = "Cody";
		if (currname == "Cherif")
			similarname = "Charefe";
		if (currname == "Chris")
			similarname = "Cole";
		if (currname == "Christain")
			similarname = "Cooper";
		if (currname == "Christian")
			similarname = "Cooper";
		if (currname == "Christopher")
			similarname = "Carter";
		if (currname == "Cian")
			similarname = "Ceien";
		if (currname == "Ciaran")
			similarname = "Cerren";
		// Short initial-style keys such as CJ match only in exactly this upper-case form because
		// the comparison is case-sensitive.
		if (currname == "CJ")
			similarname = "Colin";
		if (currname == "Clayton")
			similarname = "Cabes";
		if (currname == "Clinton")
			similarname = "Clifford";
		if (currname == "Clive")
			similarname = "Chas";
		if (currname == "Cobus")
			similarname = "Cabes";
		if (currname == "Conor")
			similarname = "Callum";
		if (currname == "Corey")
			similarname = "Caray";
		if (currname == "Cormac")
			similarname = "Corbin";
		if (currname == "Cornell")
			similarname = "Cordell";
		if (currname == "Cory")
			similarname = "Chad";
		if (currname == "Courtney")
			similarname = "Calvin";
		if (currname == "Craig")
			similarname = "Carl";
		if (currname == "Cruze")
			similarname = "Clarke";
		// Start of names beginning with D.
		if (currname == "Dafydd")
			similarname = "Daryl";
		if (currname == "Dalton")
			similarname = "Daly";
		if (currname == "Dane")
			similarname = "Daniel";
		// Dane and Daniel map to each other, and Daniël with its diaeresis is a separate key; each
		// input is matched only against its own exact spelling.
		if (currname == "Daniel")
			similarname = "Dane";
		if (currname == "Daniël")
			similarname = "Dane";
		if (currname == "Darcey")
			similarname = "Darren";
		if (currname == "Dewaldt")
			similarname = "Dewali";
		if (currname == "Dillyn")
			similarname = "Darren";
		if (currname == "Divan")
			similarname = "Devon";
		if (currname == "Donald")
			similarname = "Danny";
		// Dries appears twice in the table, here and again further down. Both tests run, so for
		// "Dries" this Dray is overwritten and the method returns Drice.
		if (currname == "Dries")
			similarname = "Dray";
		if (currname == "Damian")
			similarname = "David";
		if (currname == "Damien")
			similarname = "Dave";
		if (currname == "Dan")
			similarname = "Donny";
		if (currname == "Danie")
			similarname = "Damien";
		if (currname == "Danny")
			similarname = "Dominic";
		if (currname == "Dario")
			similarname = "Darrius";
		if (currname == "Darragh")
			similarname = "Darregh";
		if (currname == "Darren")
			similarname = "Drake";
		if (currname == "Darryl")
			similarname = "Dakota";
		if (currname == "Dave")
			similarname = "Derek";
		if (currname == "David")
			similarname = "Dale";
		if (currname == "Davide")
			similarname = "Dean";
		if (currname == "Dean")
			similarname = "Dexter";
		if (currname == "Declan")
			similarname = "Donald";
		if (currname == "Demetri")
			similarname = "Damrtray";
		if (currname == "Denis")
			similarname = "Drew";
		if (currname == "Dennis")
			similarname = "Dreww";
		if (currname == "Denny")
			similarname = "Daniel";
		if (currname == "Derick")
			similarname = "Dennis";
		if (currname == "Devante")
			similarname = "Deveinnte";
		if (currname == "Devin")
			similarname = "Davlim";
		if (currname == "Dewald")
			similarname = "Dawerlde";
		if (currname == "Dillon")
			similarname = "Davis";
		if (currname == "Dmitri")
			similarname = "Dmetraye";
		if (currname == "Dominic")
			similarname = "Deane";
		if (currname == "Don")
			similarname = "Darrin";
		if (currname == "Donncha")
			similarname = "Danocke";
		if (currname == "Dorian")
			similarname = "Darius";
		// Second entry for Dries; being later, its value is what the method returns.
		if (currname == "Dries")
			similarname = "Drice";
		// All-capital keys like DTH are matched exactly as written.
		if (currname == "DTH")
			similarname = "DHW";
		if (currname == "Duhan")
			similarname = "Danmahn";
		if (currname == "Duncan")
			similarname = "Derek";
		if (currname == "Dylan")
			similarname = "Diggby";
		// The override value contains a straight apostrophe; the replacement at the end turns it
		// into a backtick, so "Dàrcy" comes back as "D`arke".
		if (currname == "Dàrcy")
			similarname = "D'arke";
		// Start of names beginning with E.
		if (currname == "EW")
			similarname = "ET";
		if (currname == "Eben")
			similarname = "Edam";
		if (currname == "Edgar")
			similarname = "Edward";
		if (currname == "Eduard")
			similarname = "Edgar";
		if (currname == "Elton")
			similarname = "Ellis";
		if (currname == "Embrose")
			similarname = "Evan";
		if (currname == "Emiliano")
			similarname = "Edward";
		if (currname == "Enrique")
			similarname = "Emil";
		if (currname == "Eto")
			similarname = "Eli";
		if (currname == "Ed")
			similarname = "Earle";
		if (currname == "Edoardo")
			similarname = "Eric";
		if (currname == "Eduardo")
			similarname = "Emigdio";
		if (currname == "Ehren")
			similarname = "Eerain";
		if (currname == "Eital")
			similarname = "Eettal";
		if (currname == "Elandre")
			similarname = "Elmandro";
		if (currname == "Eli")
			similarname = "Elay";
		if (currname == "Elia")
			similarname = "Elijah";
		if (currname == "Elliot")
			similarname = "Ethan";
		if (currname == "Elliott")
			similarname = "Elton";
		if (currname == "Ellis")
			similarname = "Ennis";
		if (currname == "Elvis")
			similarname = "Ezra";
		if (currname == "Emyr")
			similarname = "Enar";
		if (currname == "Engjel")
			similarname = "Engle";
		if (currname == "Entienne")
			similarname = "Enttione";
		if (currname == "Eoghan")
			similarname = "Emory";
		if (currname == "Eoin")
			similarname = "Eddie";
		if (currname == "Erich")
			similarname = "Ereck";
		if (currname == "Ethan")
			similarname = "Enoch";
		if (currname == "Evan")
			similarname = "Edward";
		// Start of names beginning with F.
		if (currname == "Faalelei")
			similarname = "Falalele";
		// Another override that changes the initial letter: Felipe becomes Phillip.
		if (currname == "Felipe")
			similarname = "Phillip";
		if (currname == "Fereti")
			similarname = "Faleti";
		if (currname == "Fetuani")
			similarname = "Fetalani";
		if (currname == "Filipo")
			similarname = "Filo";
		if (currname == "Fin")
			similarname = "Pip";
		if (currname == "Fletcher")
			similarname = "Felcher";
		if (currname == "Folau")
			similarname = "Falalele";
		// Franco is listed twice. Both tests run, so this Frankie is replaced by the later
		// Frenake, which is what the method returns for Franco.
		if (currname == "Franco")
			similarname = "Frankie";
		if (currname == "Frans")
			similarname = "Fritz";
		if (currname == "Fumiaki")
			similarname = "Fumasino";
		if (currname == "Faf")
			similarname = "Forge";
		if (currname == "Faialaga")
			similarname = "Feelecki";
		if (currname == "Federico")
			similarname = "Fadracko";
		if (currname == "Fergus")
			similarname = "Frederick";
		if (currname == "Fiffy")
			similarname = "Flith";
		if (currname == "Filippo")
			similarname = "Falepae";
		if (currname == "Finlay")
			similarname = "Frank";
		if (currname == "Finn")
			similarname = "Felix";
		if (currname == "Francesco")
			similarname = "Frensocka";
		if (currname == "Francis")
			similarname = "Finn";
		// Later Franco entry; its value wins over the earlier one.
		if (currname == "Franco")
			similarname = "Frenake";
		if (currname == "Francois")
			similarname = "Fabian";
		if (currname == "Fraser")
			similarname = "Falco";
		if (currname == "Fred")
			similarname = "Flint";
		if (currname == "Freddie")
			similarname = "Frankie";
		if (currname == "Froncois")
			similarname = "Frenakis";
		// Start of names beginning with G.
		if (currname == "Garth")
			similarname = "Garet";
		// Geoff becomes Jeffery, so this override also changes the first letter.
		if (currname == "Geoff")
			similarname = "Jeffery";
		if (currname == "Gerard")
			similarname = "Germaine";
		if (currname == "Gideon")
			similarname = "James";
		if (currname == "Gonzalo")
			similarname = "Gobo";
		if (currname == "Guido")
			similarname = "Gerado";
		if (currname == "Gabiriele")
			similarname = "George";
		if (currname == "Gabriele")
			similarname = "Georgey";
		if (currname == "Gareth")
			similarname = "Gavin";
		if (currname == "Garry")
			similarname = "Gerry";
		if (currname == "Gary")
			similarname = "Geri";
		if (currname == "Garyn")
			similarname = "Gerien";
		if (currname == "Gavin")
			similarname = "Gregory";
		if (currname == "George")
			similarname = "Gregory";
		if (currname == "Geraint")
			similarname = "Gerome";
		if (currname == "Gerbrandt")
			similarname = "Garbrainde";
		if (currname == "Gerhard")
			similarname = "Garherld";
		if (currname == "Gethin")
			similarname = "Gathnen";
		if (currname == "Giorgio")
			similarname = "Gargia";
		if (currname == "Giovanbattista")
			similarname = "Giavenbottisia";
		if (currname == "Giovanni")
			similarname = "Geevani";
		if (currname == "Giulio")
			similarname = "Gjulio";
		if (currname == "GJ")
			similarname = "Grayson";
		if (currname == "Glen")
			similarname = "Glain";
		if (currname == "Glenn")
			similarname = "Gareth";
		if (currname == "Godlen")
			similarname = "Gaadlon";
		if (currname == "Gordon")
			similarname = "Greg";
		if (currname == "Graham")
			similarname = "Greyman";
		if (currname == "Grant")
			similarname = "Garth";
		if (currname == "Greg")
			similarname = "Gabe";
		if (currname == "Greig")
			similarname = "Gordon";
		if (currname == "Guglielma")
			similarname = "Geglema";
		if (currname == "Guglielmo")
			similarname = "Geglemo";
		if (currname == "Gunther")
			similarname = "Granthar";
		if (currname == "Guy")
			similarname = "Gilbert";
		// Start of names beginning with H.
		if (currname == "Hacjivah")
			similarname = "Havia";
		if (currname == "Handrè")
			similarname = "Henry";
		if (currname == "Hanro")
			similarname = "Henry";
		if (currname == "Harold")
			similarname = "Harrison";
		if (currname == "Harumichi")
			similarname = "Hamachiro";
		if (currname == "Heiden")
			similarname = "Hayden";
		if (currname == "Hendrè")
			similarname = "Hendrix";
		// Hosea maps to Jose, a substitute with a different initial.
		if (currname == "Hosea")
			similarname = "Jose";
		if (currname == "Howard")
			similarname = "Hopper";
		if (currname == "Hyron")
			similarname = "Harry";
		if (currname == "Hadleigh")
			similarname = "Harvey";
		if (currname == "Halani")
			similarname = "Helanay";
		if (currname == "Hallam")
			similarname = "Hellmun";
		if (currname == "Hamish")
			similarname = "Hammil";
		if (currname == "Hanno")
			similarname = "Heeno";
		if (currname == "Harriosn")
			similarname = "Haydon";
		if (currname == "Harrison")
			similarname = "Hayden";
		if (currname == "Harry")
			similarname = "Horace";
		if (currname == "Harvey")
			similarname = "Harry";
		if (currname == "Hayden")
			similarname = "Hunter";
		if (currname == "Henco")
			similarname = "Hamca";
		if (currname == "Henry")
			similarname = "Hugo";
		if (currname == "Hilton")
			similarname = "Harvey";
		if (currname == "Hugh")
			similarname = "Harold";
		if (currname == "Huw")
			similarname = "Hfew";
		// Start of names beginning with I.
		if (currname == "Irae")
			similarname = "Israel";
		if (currname == "Isaac")
			similarname = "Israel";
		if (currname == "Isaia")
			similarname = "Israel";
		if (currname == "Isi")
			similarname = "Izzy";
		if (currname == "Israel")
			similarname = "Isaac";
		if (currname == "Ivan")
			similarname = "Ivor";
		if (currname == "Izack")
			similarname = "Israel";
		if (currname == "Izaia")
			similarname = "Isaaih";
		if (currname == "Iain")
			similarname = "Isaac";
		if (currname == "Ian")
			similarname = "Isac";
		if (currname == "Ignacio")
			similarname = "Ignacy";
		if (currname == "Ioan")
			similarname = "Igor";
		if (currname == "Isa")
			similarname = "Ian";
		// JC and JD map to each other; because currname is compared, JC ends as JD and JD ends as
		// JC.
		if (currname == "JC")
			similarname = "JD";
		if (currname == "JD")
			similarname = "JC";
		if (currname == "Jaba")
			similarname = "Jeb";
		if (currname == "Jacobie")
			similarname = "Jack";
		if (currname == "Jade")
			similarname = "Jake";
		if (currname == "Jamba")
			similarname = "Jacob";
		if (currname == "Jan")
			similarname = "Jeb";
		if (currname == "Jannes")
			similarname = "Jani";
		if (currname == "Jano")
			similarname = "Jedi";
		if (currname == "Javier")
			similarname = "James";
		// Hyphenated keys must match the whole string including the hyphen, so "Jean Luc" or
		// "Jean-luc" fall through to the query result.
		if (currname == "Jean-Luc")
			similarname = "John-Dean";
		if (currname == "Jean-Pierre")
			similarname = "John-Peter";
		if (currname == "Jed")
			similarname = "Jan";
		if (currname == "Jermaine")
			similarname = "Jimmy";
		if (currname == "Jerome")
			similarname = "Jerald";
		if (currname == "Jerónimo")
			similarname = "Jeraldo";
		if (currname == "Jese")
			similarname = "Jason";
		if (currname == "Jesse")
			similarname = "Jason";
		if (currname == "Joaquín")
			similarname = "John";
		if (currname == "Johannes")
			similarname = "John";
		if (currname == "John-Hubert")
			similarname = "John-Henry";
		if (currname == "Jone")
			similarname = "Jonas";
		if (currname == "Jordie")
			similarname = "Jordano";
		if (currname == "Joshua")
			similarname = "Justin";
		if (currname == "Juarno")
			similarname = "Juan";
		if (currname == "Julián")
			similarname = "Justice";
		if (currname == "Jack")
			similarname = "Jedd";
		if (currname == "Jackson")
			similarname = "Jacob";
		if (currname == "Jaco")
			similarname = "Jerry";
		if (currname == "Jacob")
			similarname = "Joseph";
		if (currname == "Jacopo")
			similarname = "Jecepia";
		if (currname == "Jacques")
			similarname = "Jakees";
		if (currname == "Jake")
			similarname = "James";
		if (currname == "Jamal")
			similarname = "Jenall";
		if (currname == "James")
			similarname = "Jay";
		if (currname == "Jamie")
			similarname = "Josh";
		if (currname == "Jamison")
			similarname = "Joshua";
		if (currname == "Jared")
			similarname = "Jereld";
		if (currname == "Jarrad")
			similarname = "Jerreld";
		if (currname == "Jarrod")
			similarname = "Jerrald";
		if (currname == "Jarryd")
			similarname = "Jonathan";
		if (currname == "Jason")
			similarname = "Jepsom";
		if (currname == "Jasper")
			similarname = "Justin";
		if (currname == "Jayden")
			similarname = "Jason";
		if (currname == "Jean")
			similarname = "Jamie";
		if (currname == "Jeff")
			similarname = "Joffe";
		// Jeffrey and Jeremy swap, and the pair does not cancel out, for the same reason as the
		// other mutual entries.
		if (currname == "Jeffrey")
			similarname = "Jeremy";
		if (currname == "Jeremy")
			similarname = "Jeffrey";
		if (currname == "Jimmy")
			similarname = "Jared";
		if (currname == "JJ")
			similarname = "Julian";
		if (currname == "Joe")
			similarname = "Jethro";
		if (currname == "Joel")
			similarname = "Jesse";
		if (currname == "Joey")
			similarname = "Jessi";
		if (currname == "Johan")
			similarname = "Jahon";
		if (currname == "John")
			similarname = "Jasper";
		if (currname == "Johnny")
			similarname = "Jake";
		if (currname == "Jonah")
			similarname = "Jeneck";
		if (currname == "Jonathan")
			similarname = "Jude";
		if (currname == "Jonathon")
			similarname = "Juda";
		if (currname == "Jonny")
			similarname = "Jimmy";
		if (currname == "Jono")
			similarname = "Jadan";
		if (currname == "Jordan")
			similarname = "Jess";
		if (currname == "Jordi")
			similarname = "Jerome";
		if (currname == "Joseph")
			similarname = "Josh";
		if (currname == "Josh")
			similarname = "Jorge";
		if (currname == "JP")
			similarname = "Jon";
		if (currname == "Juan")
			similarname = "Jone";
		// The value holds a space; only commas and apostrophes are changed at the end, so "Julien
		// Paul" is returned with its space.
		if (currname == "Juan-Pablo")
			similarname = "Julien Paul";
		if (currname == "Julian")
			similarname = "Justin";
		if (currname == "Junior")
			similarname = "Jimmy";
		if (currname == "Jurie")
			similarname = "Jurgi";
		if (currname == "Justin")
			similarname = "Jayden";
		// JW becomes GV, two letters with a different initial.
		if (currname == "JW")
			similarname = "GV";
		// Start of names beginning with K.
		if (currname == "Kaito")
			similarname = "Katz";
		if (currname == "Kalivati")
			similarname = "Kaliva";
		if (currname == "Kalolo")
			similarname = "Keloli";
		if (currname == "Kara")
			similarname = "Karl";
		if (currname == "Karmichael")
			similarname = "Karl";
		if (currname == "Kayne")
			similarname = "Kane";
		if (currname == "Kazuki")
			similarname = "Kazumi";
		if (currname == "Keegan")
			similarname = "Kerry";
		if (currname == "Keisuke")
			similarname = "Kasuma";
		if (currname == "Keita")
			similarname = "Keile";
		if (currname == "Kelly")
			similarname = "Kirk";
		if (currname == "Kenki")
			similarname = "Kendo";
		if (currname == "Kerron")
			similarname = "Kerri";
		// Kieran appears twice; this Kerry is overwritten by the later entry, so the method
		// returns Keanu for Kieran.
		if (currname == "Kieran")
			similarname = "Kerry";
		if (currname == "Kobus")
			similarname = "Kolby";
		if (currname == "Koo")
			similarname = "Kirk";
		if (currname == "Kotaro")
			similarname = "Kumaru";
		// Kurtley becomes Curtis, changing the initial from K to C.
		if (currname == "Kurtley")
			similarname = "Curtis";
		if (currname == "Kwagga")
			similarname = "Kwondo";
		if (currname == "Kahn")
			similarname = "Kan";
		if (currname == "Kai")
			similarname = "Keith";
		if (currname == "Kane")
			similarname = "Kelvyn";
		if (currname == "Keagan")
			similarname = "Kevin";
		if (currname == "Kearnan")
			similarname = "Kyle";
		if (currname == "Keelan")
			similarname = "Kenneth";
		if (currname == "Keith")
			similarname = "Keagan";
		if (currname == "Ken")
			similarname = "Kurt";
		if (currname == "Kevin")
			similarname = "Karl";
		if (currname == "Khaya")
			similarname = "Kaye";
		// Later Kieran entry, the one that determines the result.
		if (currname == "Kieran")
			similarname = "Keanu";
		if (currname == "Kieron")
			similarname = "Keith";
		if (currname == "Kiran")
			similarname = "karl";
		if (currname == "Kirby")
			similarname = "Kane";
		if (currname == "Kristian")
			similarname = "Kiran";
		if (currname == "Kurt")
			similarname = "Koby";
		if (currname == "Kyle")
			similarname = "Konrad";
		// Start of names beginning with L.
		if (currname == "Lalakai")
			similarname = "Lefeki";
		if (currname == "Lappies")
			similarname = "Larry";
		if (currname == "Laurie")
			similarname = "Larry";
		if (currname == "Lausii")
			similarname = "Lisone";
		if (currname == "Len")
			similarname = "Leon";
		if (currname == "Leni")
			similarname = "Larry";
		if (currname == "Leolin")
			similarname = "Leonardo";
		if (currname == "Les")
			similarname = "Lester";
		if (currname == "Lima")
			similarname = "Lino";
		if (currname == "Lionel")
			similarname = "Linus";
		if (currname == "Lizo")
			similarname = "Larry";
		if (currname == "Lolo")
			similarname = "Lela";
		if (currname == "Lomano")
			similarname = "Lemento";
		if (currname == "Lood")
			similarname = "Lake";
		if (currname == "Lopeti")
			similarname = "Lapepi";
		if (currname == "Lourens")
			similarname = "Lorenzo";
		if (currname == "Lukhan")
			similarname = "Luke";
		if (currname == "Lukhanyo")
			similarname = "Lucas";
		if (currname == "Luteru")
			similarname = "Latira";
		if (currname == "Lwazi")
			similarname = "Lwane";
		if (currname == "Lyndon")
			similarname = "Lenny";
		if (currname == "Lachlan")
			similarname = "Liam";
		if (currname == "Lasha")
			similarname = "Lesho";
		if (currname == "Laurence")
			similarname = "Layton";
		if (currname == "Lee")
			similarname = "Luke";
		if (currname == "Leigh")
			similarname = "Logan";
		if (currname == "Lelia")
			similarname = "Leslie";
		if (currname == "Leon")
			similarname = "Larry";
		if (currname == "Leonard")
			similarname = "Lucas";
		if (currname == "Leonardo")
			similarname = "Ledger";
		if (currname == "Levi")
			similarname = "Les";
		if (currname == "Lewis")
			similarname = "Leo";
		if (currname == "Liam")
			similarname = "Lee";
		if (currname == "Lihleli")
			similarname = "Lehela";
		if (currname == "Lindo")
			similarname = "Lande";
		if (currname == "Lloyd")
			similarname = "Lowyd";
		// Some keys are written with a backtick rather than an apostrophe, the same form this
		// method gives its own output; an input spelled with a straight apostrophe does not match
		// this key.
		if (currname == "Logovi`i")
			similarname = "Lockize";
		if (currname == "Louis")
			similarname = "Leon";
		if (currname == "Lovejoy")
			similarname = "Lesley";
		if (currname == "Luan")
			similarname = "Laen";
		if (currname == "Lubabalo")
			similarname = "Lubablae";
		if (currname == "Luca")
			similarname = "Lez";
		if (currname == "Luhandrè")
			similarname = "Luhundrey";
		if (currname == "Luke")
			similarname = "Lennart";
		if (currname == "Lusanda")
			similarname = "Lasundaray";
		if (currname == "Luther")
			similarname = "Lewis";
		if (currname == "Luvuyo")
			similarname = "Lazeyo";
		if (currname == "Luzuko")
			similarname = "Lakuzo";
		// Start of names beginning with M.
		if (currname == "Mack")
			similarname = "Mick";
		if (currname == "Maclean")
			similarname = "Malcolm";
		if (currname == "Madosh")
			similarname = "Maddy";
		if (currname == "Mahe")
			similarname = "Mike";
		if (currname == "Makazole")
			similarname = "Michael";
		if (currname == "Malcolm")
			similarname = "Michael";
		if (currname == "Manie")
			similarname = "Mario";
		if (currname == "Marcel")
			similarname = "Manie";
		if (currname == "Marcos")
			similarname = "Mark";
		if (currname == "Marika")
			similarname = "Marcus";
		if (currname == "Marino")
			similarname = "Marik";
		if (currname == "Marius")
			similarname = "Marty";
		if (currname == "Markus")
			similarname = "Martin";
		if (currname == "Marnitz")
			similarname = "Martin";
		if (currname == "Marnus")
			similarname = "Martin";
		if (currname == "Marty")
			similarname = "Mark";
		if (currname == "Martín")
			similarname = "Marney";
		if (currname == "Marvin")
			similarname = "Mavrick";
		if (currname == "Masakatsu")
			similarname = "Mesoshito";
		if (currname == "Matiaha")
			similarname = "Matius";
		if (currname == "Matthys")
			similarname = "Mathew";
		if (currname == "Matías")
			similarname = "Mathew";
		if (currname == "Mees")
			similarname = "Mark";
		if (currname == "Melani")
			similarname = "Meleli";
		if (currname == "Mitchell")
			similarname = "Marshall";
		if (currname == "Mornay")
			similarname = "Monday";
		if (currname == "Moses")
			similarname = "Mark";
		if (currname == "Murphy")
			similarname = "Mitchell";
		if (currname == "Murray")
			similarname = "Marco";
		if (currname == "Mzamo")
			similarname = "Mazano";
		if (currname == "Macauley")
			similarname = "Michael";
		if (currname == "Magnus")
			similarname = "Macaulay";
		if (currname == "Maicol")
			similarname = "Mecal";
		if (currname == "Mako")
			similarname = "Mekow";
		if (currname == "Manasa")
			similarname = "Manese";
		if (currname == "Manu")
			similarname = "Menley";
		if (currname == "Marc")
			similarname = "Marvin";
		if (currname == "Marcell")
			similarname = "Merkelle";
		if (currname == "Marcello")
			similarname = "Mark";
		if (currname == "Marcelo")
			similarname = "Markie";
		if (currname == "Marco")
			similarname = "Mitchell";
		if (currname == "Marcus")
			similarname = "Mike";
		if (currname == "Mariano")
			similarname = "Merienu";
		if (currname == "Mario")
			similarname = "Marcus";
		if (currname == "Mark")
			similarname = "Morgan";
		if (currname == "Marland")
			similarname = "Mark";
		if (currname == "Martin")
			similarname = "Max";
		if (currname == "Masixole")
			similarname = "Mesizole";
		if (currname == "Mat")
			similarname = "Met";
		if (currname == "Mathew")
			similarname = "Martin";
		if (currname == "Matt")
			similarname = "Maxwell";
		if (currname == "Matteo")
			similarname = "Mettea";
		if (currname == "Matthew")
			similarname = "Mitchell";
		if (currname == "Mattia")
			similarname = "Mettei";
		if (currname == "Matty")
			similarname = "Myles";
		if (currname == "Max")
			similarname = "Miles";
		if (currname == "Maxime")
			similarname = "Mexame";
		// The value contains a straight apostrophe, so the final replacement returns "Me`efuy".
		if (currname == "Ma`afu")
			similarname = "Me'efuy";
		if (currname == "Michael")
			similarname = "Major";
		if (currname == "Micheal")
			similarname = "Mitch";
		if (currname == "Michele")
			similarname = "Marsden";
		if (currname == "Mick")
			similarname = "Morris";
		if (currname == "Micky")
			similarname = "Magnus";
		if (currname == "Mike")
			similarname = "Maurcie";
		if (currname == "Mitch")
			similarname = "Murphy";
		if (currname == "Moray")
			similarname = "Marvin";
		if (currname == "Morgan")
			similarname = "Magnus";
		if (currname == "Motu")
			similarname = "Muta";
		// Start of names beginning with N.
		if (currname == "Nahuel")
			similarname = "Nathan";
		if (currname == "Ned")
			similarname = "Nate";
		if (currname == "Neethling")
			similarname = "Neal";
		if (currname == "Nehe")
			similarname = "Nahi";
		if (currname == "Nepo")
			similarname = "Nemo";
		if (currname == "Ngani")
			similarname = "Nani";
		if (currname == "Nicolás")
			similarname = "Nathan";
		if (currname == "Nika")
			similarname = "Nico";
		if (currname == "Nizaam")
			similarname = "Nezaar";
		if (currname == "Nqoba")
			similarname = "Nqueby";
		if (currname == "Nafi")
			similarname = "Naphi";
		if (currname == "Napolioni")
			similarname = "Natolioli";
		if (currname == "Nasi")
			similarname = "Nati";
		if (currname == "Nathan")
			similarname = "Norman";
		if (currname == "Naulia")
			similarname = "Norlie";
		if (currname == "Neil")
			similarname = "Noel";
		if (currname == "Niall")
			similarname = "Nicholas";
		if (currname == "Nic")
			similarname = "Nigel";
		if (currname == "Nicholas")
			similarname = "Nathaniel";
		if (currname == "Nick")
			similarname = "Nathan";
		if (currname == "Nicky")
			similarname = "Nate";
		if (currname == "Nico")
			similarname = "Neto";
		if (currname == "Nicola")
			similarname = "Niquola";
		if (currname == "Niel")
			similarname = "Noah";
		if (currname == "Niell")
			similarname = "Nelson";
		if (currname == "Nili")
			similarname = "Nilly";
		if (currname == "Niyi")
			similarname = "Niyee";
		if (currname == "Njabula")
			similarname = "Nyaboola";
		if (currname == "Noel")
			similarname = "Nick";
		if (currname == "Ntabeni")
			similarname = "Ntabeny";
		if (currname == "Ntokozo")
			similarname = "Ntuckuza";
		// Start of names beginning with O.
		if (currname == "Orbyn")
			similarname = "Olsen";
		if (currname == "Otere")
			similarname = "Otiti";
		if (currname == "Obi")
			similarname = "Oby";
		if (currname == "Ofisa")
			similarname = "Ophisa";
		if (currname == "Oli")
			similarname = "Ozzy";
		if (currname == "Oliver")
			similarname = "Otis";
		if (currname == "Oliviero")
			similarname = "Ollayviero";
		if (currname == "Ollie")
			similarname = "Oscar";
		if (currname == "Olly")
			similarname = "Owen";
		if (currname == "Opeti")
			similarname = "Operty";
		if (currname == "Ornel")
			similarname = "Ornal";
		if (currname == "Oupa")
			similarname = "Oopa";
		if (currname == "Owen")
			similarname = "Oliver";
		if (currname == "Ox")
			similarname = "Ocks";
		// Start of names beginning with P.
		if (currname == "Pablo")
			similarname = "Peter";
		if (currname == "Pari")
			similarname = "Patrick";
		if (currname == "Pauliasi")
			similarname = "Patrick";
		if (currname == "Philip")
			similarname = "Paul";
		if (currname == "Pierre")
			similarname = "Peter";
		// Only the exact hyphenated form matches; "Pieter" alone is handled by its own entry
		// further down.
		if (currname == "Pieter-Steph")
			similarname = "Pierre-Stephano";
		if (currname == "Pita")
			similarname = "Peter";
		if (currname == "Pone")
			similarname = "Paul";
		if (currname == "Paddy")
			similarname = "Peter";
		if (currname == "Paolo")
			similarname = "Paul";
		if (currname == "Pat")
			similarname = "Peter";
		if (currname == "Patrick")
			similarname = "Philip";
		if (currname == "Paul")
			similarname = "Patrick";
		if (currname == "Peadar")
			similarname = "Pebur";
		if (currname == "Perry")
			similarname = "Phillip";
		if (currname == "Pete")
			similarname = "Preston";
		if (currname == "Peter")
			similarname = "Percy";
		if (currname == "Petrus")
			similarname = "Percival";
		if (currname == "Phil")
			similarname = "Piers";
		if (currname == "Pierce")
			similarname = "Pat";
		if (currname == "Piers")
			similarname = "Phineas";
		if (currname == "Pieter")
			similarname = "Presley";
		if (currname == "Pieter-Steyn")
			similarname = "Presley-Stan";
		// Start of names beginning with Q.
		if (currname == "Quade")
			similarname = "Quatro";
		// Quinten becomes Clinton, a substitute with a different initial.
		if (currname == "Quinten")
			similarname = "Clinton";
		if (currname == "Quinn")
			similarname = "Quinton";
		// Start of names beginning with R.
		if (currname == "RG")
			similarname = "RD";
		if (currname == "Rahboni")
			similarname = "Rebanzi";
		if (currname == "Ramiro")
			similarname = "Romney";
		if (currname == "Ramone")
			similarname = "Raymond";
		if (currname == "Reed")
			similarname = "Reece";
		if (currname == "Rhyno")
			similarname = "Randy";
		if (currname == "Ricky")
			similarname = "Randy";
		if (currname == "Rieko")
			similarname = "Riki";
		if (currname == "Rodrigo")
			similarname = "Roddy";
		if (currname == "Roelof")
			similarname = "Roeff";
		// Rohan and Ruben map to each other.
		if (currname == "Rohan")
			similarname = "Ruben";
		if (currname == "Ruben")
			similarname = "Rohan";
		if (currname == "Ryoto")
			similarname = "Ryobi";
		if (currname == "Ryuji")
			similarname = "Ryan";
		if (currname == "Ratu")
			similarname = "Radu";
		if (currname == "Raymond")
			similarname = "Robert";
		if (currname == "Reece")
			similarname = "Richard";
		if (currname == "Reinach")
			similarname = "Reinack";
		if (currname == "Renaldo")
			similarname = "Ronald";
		if (currname == "Renato")
			similarname = "Rammy";
		if (currname == "Reniel")
			similarname = "Ronny";
		if (currname == "Reuben")
			similarname = "Raymond";
		if (currname == "Rey")
			similarname = "Roy";
		if (currname == "Rhodri")
			similarname = "Rufus";
		if (currname == "Rhys")
			similarname = "Randy";
		if (currname == "Riccardo")
			similarname = "Raymond";
		if (currname == "Richard")
			similarname = "Roger";
		if (currname == "Richardt")
			similarname = "Ripley";
		if (currname == "Richie")
			similarname = "Ray";
		if (currname == "Rob")
			similarname = "Ronald";
		if (currname == "Robbie")
			similarname = "Ronny";
		if (currname == "Robert")
			similarname = "Robin";
		if (currname == "Roberto")
			similarname = "Rabberta";
		if (currname == "Robin")
			similarname = "Reece";
		if (currname == "Rodney")
			similarname = "Ralph";
		if (currname == "Ronan")
			similarname = "Ronen";
		if (currname == "Rory")
			similarname = "Ralf";
		if (currname == "Ross")
			similarname = "Reed";
		if (currname == "Rossouw")
			similarname = "Russoew";
		if (currname == "Rowan")
			similarname = "Rawen";
		if (currname == "Ruaan")
			similarname = "Ruannee";
		if (currname == "Ruan")
			similarname = "Rufus";
		if (currname == "Ruaridh")
			similarname = "Rearid";
		if (currname == "Rudi")
			similarname = "Rudy";
		if (currname == "Ryan")
			similarname = "Ricky";
		if (currname == "Rynard")
			similarname = "Ronald";
		if (currname == "Ryno")
			similarname = "Ray";
		if (currname == "SP")
			similarname = "SJ";
		// Start of names beginning with S; this key holds a backtick and is matched exactly.
		if (currname == "S`busiso")
			similarname = "Sebusa";
		if (currname == "Salmaan")
			similarname = "Saban";
		if (currname == "Sama")
			similarname = "Samuel";
		if (currname == "Samisoni")
			similarname = "Samuel";
		if (currname == "Samu")
			similarname = "Soba";
		if (currname == "Scarra")
			similarname = "Scarlett";
		if (currname == "Seabelo")
			similarname = "Seabastian";
		if (currname == "Sebastián")
			similarname = "Samuel";
		if (currname == "Sef")
			similarname = "Seb";
		if (currname == "Sefanaia")
			similarname = "Stephanne";
		if (currname == "Sefo")
			similarname = "Sifi";
		if (currname == "Sekope")
			similarname = "Seloli";
		if (currname == "Semisi")
			similarname = "Semani";
		if (currname == "Seta")
			similarname = "Simo";
		if (currname == "Shambeckler")
			similarname = "Shamrock";
		if (currname == "Shannon")
			similarname = "Shane";
		if (currname == "Shintaro")
			similarname = "Shantero";
		if (currname == "Shinya")
			similarname = "Shinzuki";
		if (currname == "Shota")
			similarname = "Shioki";
		if (currname == "Shunsuke")
			similarname = "Shinjuku";
		if (currname == "Siate")
			similarname = "Sionne";
		if (currname == "Sikhumbuzo")
			similarname = "Sikhanoto";
		if (currname == "Sio")
			similarname = "Sam";
		if (currname == "Solomon")
			similarname = "Sonny";
		if (currname == "Sonny")
			similarname = "Sam";
		if (currname == "Sti")
			similarname = "Stew";
		if (currname == "Sylvian")
			similarname = "Stewie";
		if (currname == "Saia")
			similarname = "Saiha";
		if (currname == "Sam")
			similarname = "Scott";
		if (currname == "Sami")
			similarname = "Scotty";
		if (currname == "Sammy")
			similarname = "Sean";
		if (currname == "Samson")
			similarname = "Samuel";
		if (currname == "Samuela")
			similarname = "Samula";
		if (currname == "Santiago")
			similarname = "Sentyago";
		if (currname == "Sarel")
			similarname = "Saryl";
		if (currname == "Schalk")
			similarname = "Schock";
		if (currname == "Scott")
			similarname = "Seb";
		if (currname == "Sean")
			similarname = "Steven";
		if (currname == "Sebastian")
			similarname = "Steve";
		if (currname == "Sebastien")
			similarname = "Stanley";
		if (currname == "Semesa")
			similarname = "Samesue";
		if (currname == "Serafin")
			similarname = "Seruphin";
		if (currname == "Sergael")
			similarname = "Sergales";
		if (currname == "Shane")
			similarname = "Seth";
		if (currname == "Shaun")
			similarname = "Simon";
		if (currname == "Simon")
			similarname = "Shawn";
		if (currname == "Simone")
			similarname = "Symoane";
		if (currname == "Sinoti")
			similarname = "Sinotty";
		if (currname == "Sion")
			similarname = "Sythe";
		if (currname == "Sione")
			similarname = "Syone";
		if (currname == "Siya")
			similarname = "Siyar";
		if (currname == "Solomoni")
			similarname = "Solamony";
		if (currname == "Sonatane")
			similarname = "Sonatone";
		if (currname == "Stacey")
			similarname = "Shane";
		if (currname == "Stafford")
			similarname = "Stan";
		if (currname == "Steffan")
			similarname = "Shay";
		if (currname == "Stephan")
			similarname = "Spencer";
		if (currname == "Stephen")
			similarname = "Sheldon";
		if (currname == "Steve")
			similarname = "Stewart";
		if (currname == "Steven")
			similarname = "Stuart";
		if (currname == "Stuart")
			similarname = "Stefan";
		// Key and value both already use a backtick, so the final apostrophe replacement leaves
		// "S`Borbe" unchanged.
		if (currname == "S`Burba")
			similarname = "S`Borbe";
		// Start of names beginning with T.
		if (currname == "Takuma")
			similarname = "Tekami";
		if (currname == "Taleni")
			similarname = "Tafeke";
		if (currname == "Tamati")
			similarname = "Tamariki";
		if (currname == "Taniela")
			similarname = "Tarrin";
		if (currname == "Taqele")
			similarname = "Taqueta";
		if (currname == "Tate")
			similarname = "Tim";
		if (currname == "Tayler")
			similarname = "Tray";
		if (currname == "Te")
			similarname = "Tim";
		if (currname == "Teihorangi")
			similarname = "Tama";
		if (currname == "Tendai")
			similarname = "Tandali";
		if (currname == "Terrence")
			similarname = "Taylor";
		if (currname == "Tetera")
			similarname = "Tutira";
		if (currname == "Teti")
			similarname = "Tama";
		if (currname == "Thembelani")
			similarname = "Thomas";
		if (currname == "Tiaan")
			similarname = "Tyrone";
		if (currname == "Tima")
			similarname = "Temo";
		if (currname == "Timothy")
			similarname = "Terrance";
		if (currname == "Tinoai")
			similarname = "Timu";
		if (currname == "Tolu")
			similarname = "Timu";
		if (currname == "Tomás")
			similarname = "Thom";
		if (currname == "Toni")
			similarname = "Terri";
		if (currname == "Travis")
			similarname = "Tray";
		if (currname == "Tristan")
			similarname = "Travis";
		if (currname == "Tumua")
			similarname = "Tamuka";
		if (currname == "Tyrel")
			similarname = "Tyreece";
		if (currname == "Tadhg")
			similarname = "Targ";
		if (currname == "Tango")
			similarname = "Tengur";
		// Backtick form in both key and value, matched and returned as written.
		if (currname == "Taufa`ao")
			similarname = "Taefa`oa";
		if (currname == "Tavis")
			similarname = "Tarvuss";
		if (currname == "Taylor")
			similarname = "Thomas";
		if (currname == "Teimana")
			similarname = "Teemana";
		if (currname == "Telusa")
			similarname = "Tellusee";
		if (currname == "Teofilo")
			similarname = "Taophilen";
		if (currname == "Tevita")
			similarname = "Terry";
		if (currname == "Theo")
			similarname = "Thiom";
		if (currname == "Thomas")
			similarname = "Tyler";
		if (currname == "Tian")
			similarname = "Tienen";
		if (currname == "Tienie")
			similarname = "Timothy";
		if (currname == "Tiernan")
			similarname = "Travis";
		if (currname == "Tim")
			similarname = "Ted";
		if (currname == "Titi")
			similarname = "Tate";
		if (currname == "Tito")
			similarname = "Teza";
		if (currname == "Tiziano")
			similarname = "Tiziani";
		// Upper-case initials key, case-sensitive like the others.
		if (currname == "TJ")
			similarname = "TK";
		if (currname == "Toby")
			similarname = "Tobeck";
		if (currname == "Todd")
			similarname = "Tony";
		if (currname == "Tom")
			similarname = "Trent";
		if (currname == "Tomas")
			similarname = "Tobias";
		if (currname == "Tommaso")
			similarname = "Temaso";
		if (currname == "Tommy")
			similarname = "Tyrone";
		if (currname == "Tomos")
			similarname = "Trey";
		if (currname == "Topsy")
			similarname = "Tipsy";
		if (currname == "Torsten")
			similarname = "Tursten";
		if (currname == "Trevor")
			similarname = "Tyson";
		if (currname == "Tyler")
			similarname = "Trent";
		// Start of names beginning with U.
		if (currname == "Uwe")
			similarname = "Uwai";
		if (currname == "Ultan")
			similarname = "Ultunn";
		if (currname == "Uzair")
			similarname = "Uzery";
		// Start of names beginning with V.
		if (currname == "Vaea")
			similarname = "Vela";
		if (currname == "Val")
			similarname = "Vel";
		if (currname == "Valentino")
			similarname = "Victor";
		if (currname == "Valerio")
			similarname = "Valery";
		if (currname == "Vereniki")
			similarname = "Verenicky";
		if (currname == "Victor")
			similarname = "Vincent";
		if (currname == "Viliame")
			similarname = "Vidal";
		if (currname == "Vincent")
			similarname = "Vivian";
		// Start of names beginning with W.
		if (currname == "Waisake")
			similarname = "Wasale";
		if (currname == "Warren")
			similarname = "Wozza";
		if (currname == "Warrick")
			similarname = "Warren";
		if (currname == "Wes")
			similarname = "Woz";
		if (currname == "Wharenui")
			similarname = "Whare";
		if (currname == "Wian")
			similarname = "Wyatt";
		if (currname == "Wilco")
			similarname = "Willis";
		if (currname == "Wimpie")
			similarname = "Wallace";
		if (currname == "Wyatt")
			similarname = "Wilco";
		if (currname == "Werner")
			similarname = "Wairnar";
		if (currname == "Whetu")
			similarname = "Whitu";
		if (currname == "Wiehahn")
			similarname = "Wiehan";
		if (currname == "Wilhelm")
			similarname = "Wayne";
		if (currname == "Will")
			similarname = "Wade";
		if (currname == "Willem")
			similarname = "Wes";
		if (currname == "WillGriff")
			similarname = "Wallace";
		if (currname == "Willi")
			similarname = "Warren";
		if (currname == "William")
			similarname = "Wesley";
		if (currname == "Willie")
			similarname = "Wren";
		if (currname == "Willis")
			similarname = "Walter";
		if (currname == "Winston")
			similarname = "Walt";
		if (currname == "Wyn")
			similarname = "Wayne";
		if (currname == "Wynand")
			similarname = "Waynurd";
		// Start of names beginning with Y.
		if (currname == "Yoshitaka")
			similarname = "Yashihiro";
		if (currname == "Yu")
			similarname = "Yuta";
		if (currname == "Yusuke")
			similarname = "Yamada";
		if (currname == "Yutaka")
			similarname = "Yutira";
		if (currname == "Yaw")
			similarname = "Yow";
		// Zach gives Zane and Zane gives Zac; an input of Zach still ends as Zane because the Zane
		// test compares currname.
		if (currname == "Zach")
			similarname = "Zane";
		if (currname == "Zander")
			similarname = "Zamdur";
		if (currname == "Zane")
			similarname = "Zac";
		// Last override; names not in the table keep the distance-search result.
		if (currname == "Zee")
			similarname = "Ziggy";



		// Removes every comma, whether it came from a database row or from the input when currname
		// itself was returned.
		similarname = similarname.Replace(",",string.Empty);
		// Turns each straight apostrophe into a backtick, so the result never contains a single
		// quote. Example: an override value of "D'arke" leaves here as "D`arke".
		similarname = similarname.Replace("'","`");

		// The returned name never contains a comma or a straight apostrophe; when no override
		// matches and no row qualifies, it is currname with those two changes applied.
		return similarname;
	}
}
