/*
 * Maps fixed term keys to translated text. Each property in the nested classes Dialogue, Hint and
 * Sheet1 passes a literal key to Get, built as the class name, a slash, then the property name.
 * Every Get overload ends in one call to LocalizationManager.GetTermTranslation. The shorter
 * overloads supply false for FixForRTL and 0 for maxLineLengthForRTL, so every property makes the
 * same three-argument call. Nothing is cached or kept between calls: each read does a fresh lookup
 * and returns whatever LocalizationManager gives for that key at that moment.
 */
using UnityEngine;

namespace I2.Loc
{
	/// <summary>
	/// Static and without fields, so it holds no state of its own and needs no setup before use;
	/// its members differ only in which key reaches LocalizationManager.
	/// ScriptLocalization.Dialogue.cockpitOne1 and ScriptLocalization.Get("Dialogue/cockpitOne1")
	/// make the same call with the same three arguments, so callers may use either form. The
	/// property gives a name the compiler checks, while the string form allows a key to be built at
	/// run time.
	/// </summary>
	public static class ScriptLocalization
	{
		/// <summary>
		/// Every property below goes through this overload. Trace: Get("Sheet1/SAVING") calls
		/// Get("Sheet1/SAVING", false, 0), which calls
		/// LocalizationManager.GetTermTranslation("Sheet1/SAVING", false, 0). Because all the
		/// properties use this overload, none of them passes true for FixForRTL. A caller that
		/// wants true must call a longer overload with the key string itself.
		/// </summary>
		public static string Get( string Term ) 
		{ 
			// Calls the three-argument overload directly with both default values and does not go
			// through the two-argument one. The final call is the same either way, but the default
			// 0 is written both here and in the two-argument overload, so the two stay in step
			// only if both are edited together.
			return Get(Term, false, 0); 
		}
		
		/// <summary>
		/// For callers that choose FixForRTL but not a line length; the length passed on from here
		/// is always 0. Get(key, true) therefore reaches GetTermTranslation(key, true, 0), and
		/// Get(key, false) makes exactly the same call as Get(key).
		/// </summary>
		public static string Get( string Term, bool FixForRTL )
		{
			return Get(Term, FixForRTL, 0);
		}

		/// <summary>
		/// The only member that calls LocalizationManager, so a change made here reaches all three
		/// overloads and every property at once. Term is passed on unchanged, with no null or empty
		/// check, no trimming and no change of case, so the key must match the stored term
		/// character for character. What comes back for a null, empty or unknown term is decided by
		/// GetTermTranslation, not here.
		/// </summary>
		public static string Get( string Term, bool FixForRTL, int maxLineLengthForRTL ) 
		{ 
			// No try or catch surrounds the call, so an exception thrown inside GetTermTranslation
			// reaches whoever read the property or called Get. The returned reference goes back
			// unchanged: nothing here replaces a null result with the key or with an empty string.
			return LocalizationManager.GetTermTranslation(Term, FixForRTL, maxLineLengthForRTL); 
		}



		#region -------------------------------------- Localization Terms --------------------------------
		
		/// <summary>
		/// Every key in this class is "Dialogue/" followed by the exact property name, so
		/// findDeadB2 reads the term "Dialogue/findDeadB2". Each name ends in a counter, and each
		/// numbered item is its own term. The class offers no way to enumerate a series, so code
		/// that steps through one must either name each property or build the key and call Get. For
		/// example, "Dialogue/cockpitOne" + 3 passed to Get gives the same call as cockpitOne3.
		/// </summary>
		public static class Dialogue
		{
			/// <summary>
			/// airlockOneOpen1 to airlockOneOpen3 are three terms. A loop that builds
			/// "Dialogue/airlockOneOpen" + i for i from 1 to 3 asks for exactly these keys; i = 4
			/// asks for a key that no property here declares. Renaming a property leaves its key
			/// string untouched, and editing the string without renaming the property makes name
			/// and key disagree, so the two must change together.
			/// </summary>
			public static string airlockOneOpen1{ get{ return Get ("Dialogue/airlockOneOpen1");}}
			public static string airlockOneOpen2{ get{ return Get ("Dialogue/airlockOneOpen2");}}
			public static string airlockOneOpen3{ get{ return Get ("Dialogue/airlockOneOpen3");}}
			/// <summary>
			/// Properties are listed in alphabetical order of their keys, without regard to letter
			/// case. airlockTwoOpen2 comes before airTestComplete1 because lowercase l sorts before
			/// t, although a plain ordinal comparison would put uppercase T ahead of l. Keeping
			/// this order when adding a term makes a repeated name easy to spot, and the compiler
			/// rejects two properties with the same name in one class in any case.
			/// </summary>
			public static string airlockTwoOpen1{ get{ return Get ("Dialogue/airlockTwoOpen1");}}
			public static string airlockTwoOpen2{ get{ return Get ("Dialogue/airlockTwoOpen2");}}
			public static string airTestComplete1{ get{ return Get ("Dialogue/airTestComplete1");}}
			public static string airTestComplete2{ get{ return Get ("Dialogue/airTestComplete2");}}
			/// <summary>
			/// allEngineFixed1 stands alone, while allEngineLeaksFixed has 1 and 2. A counter of 1
			/// does not mean a 2 exists, so code stepping through a series must stop at the last
			/// property actually declared.
			/// </summary>
			public static string allEngineFixed1{ get{ return Get ("Dialogue/allEngineFixed1");}}
			public static string allEngineLeaksFixed1{ get{ return Get ("Dialogue/allEngineLeaksFixed1");}}
			public static string allEngineLeaksFixed2{ get{ return Get ("Dialogue/allEngineLeaksFixed2");}}
			public static string allStoragePuzzlesComplete1{ get{ return Get ("Dialogue/allStoragePuzzlesComplete1");}}
			public static string allStoragePuzzlesComplete2{ get{ return Get ("Dialogue/allStoragePuzzlesComplete2");}}
			/// <summary>
			/// Seven terms, arrowPuzzleComplete1 through arrowPuzzleComplete7, followed by two
			/// arrowPuzzleIntro terms. The shared prefix only groups them by name. Each getter does
			/// its own lookup, so reading all seven in turn makes seven separate calls into
			/// LocalizationManager.
			/// </summary>
			public static string arrowPuzzleComplete1{ get{ return Get ("Dialogue/arrowPuzzleComplete1");}}
			public static string arrowPuzzleComplete2{ get{ return Get ("Dialogue/arrowPuzzleComplete2");}}
			public static string arrowPuzzleComplete3{ get{ return Get ("Dialogue/arrowPuzzleComplete3");}}
			public static string arrowPuzzleComplete4{ get{ return Get ("Dialogue/arrowPuzzleComplete4");}}
			public static string arrowPuzzleComplete5{ get{ return Get ("Dialogue/arrowPuzzleComplete5");}}
			public static string arrowPuzzleComplete6{ get{ return Get ("Dialogue/arrowPuzzleComplete6");}}
			public static string arrowPuzzleComplete7{ get{ return Get ("Dialogue/arrowPuzzleComplete7");}}
			public static string arrowPuzzleIntro1{ get{ return Get ("Dialogue/arrowPuzzleIntro1");}}
			public static string arrowPuzzleIntro2{ get{ return Get ("Dialogue/arrowPuzzleIntro2");}}
			/// <summary>
			/// co2puzzleIntro comes before cockpitOne because the digit 2 sorts lower than the
			/// letter c. The key keeps the lowercase co2 exactly as the property name writes it,
			/// and Get passes it on without changing case.
			/// </summary>
			public static string co2puzzleIntro1{ get{ return Get ("Dialogue/co2puzzleIntro1");}}
			public static string co2puzzleIntro2{ get{ return Get ("Dialogue/co2puzzleIntro2");}}
			/// <summary>
			/// cockpitOne has five terms and cockpitTwo has four, so cockpitOne5 and cockpitTwo4
			/// are the last of each. There is no cockpitOne6 or cockpitTwo5, and an index shared
			/// between the two series must be capped separately for each.
			/// </summary>
			public static string cockpitOne1{ get{ return Get ("Dialogue/cockpitOne1");}}
			public static string cockpitOne2{ get{ return Get ("Dialogue/cockpitOne2");}}
			public static string cockpitOne3{ get{ return Get ("Dialogue/cockpitOne3");}}
			public static string cockpitOne4{ get{ return Get ("Dialogue/cockpitOne4");}}
			public static string cockpitOne5{ get{ return Get ("Dialogue/cockpitOne5");}}
			public static string cockpitTwo1{ get{ return Get ("Dialogue/cockpitTwo1");}}
			public static string cockpitTwo2{ get{ return Get ("Dialogue/cockpitTwo2");}}
			public static string cockpitTwo3{ get{ return Get ("Dialogue/cockpitTwo3");}}
			public static string cockpitTwo4{ get{ return Get ("Dialogue/cockpitTwo4");}}
			/// <summary>
			/// Each property has only a get accessor, so an assignment such as
			/// Dialogue.communicationsComplete1 = "x" does not compile. The text can change only
			/// through what LocalizationManager returns. communicationsComplete runs from 1 to 5
			/// and communicationsIntro from 1 to 3.
			/// </summary>
			public static string communicationsComplete1{ get{ return Get ("Dialogue/communicationsComplete1");}}
			public static string communicationsComplete2{ get{ return Get ("Dialogue/communicationsComplete2");}}
			public static string communicationsComplete3{ get{ return Get ("Dialogue/communicationsComplete3");}}
			public static string communicationsComplete4{ get{ return Get ("Dialogue/communicationsComplete4");}}
			public static string communicationsComplete5{ get{ return Get ("Dialogue/communicationsComplete5");}}
			public static string communicationsIntro1{ get{ return Get ("Dialogue/communicationsIntro1");}}
			public static string communicationsIntro2{ get{ return Get ("Dialogue/communicationsIntro2");}}
			public static string communicationsIntro3{ get{ return Get ("Dialogue/communicationsIntro3");}}
			/// <summary>
			/// Every getter calls Get again, so two reads of the same property can return different
			/// text if LocalizationManager answers differently between them. Code that must show
			/// the same string twice should read the property once and keep the result in a local
			/// variable.
			/// </summary>
			public static string damageShuttleZoom1{ get{ return Get ("Dialogue/damageShuttleZoom1");}}
			public static string damageShuttleZoom2{ get{ return Get ("Dialogue/damageShuttleZoom2");}}
			public static string damageShuttleZoom3{ get{ return Get ("Dialogue/damageShuttleZoom3");}}
			/// <summary>
			/// A property read inside a loop or once per frame repeats the whole lookup each time,
			/// because no result is stored here. Reading it once outside the loop reduces the cost
			/// to a single GetTermTranslation call.
			/// </summary>
			public static string depressurizePuzzleComplete1{ get{ return Get ("Dialogue/depressurizePuzzleComplete1");}}
			public static string depressurizePuzzleIntro1{ get{ return Get ("Dialogue/depressurizePuzzleIntro1");}}
			public static string dockingComplete1{ get{ return Get ("Dialogue/dockingComplete1");}}
			/// <summary>
			/// Nine terms, endingPartOne1 to endingPartOne9. A tenth named endingPartOne10 would
			/// sort after endingPartOne1 and before endingPartOne2, in the same way HINTLINE_10
			/// sits ahead of HINTLINE_100 in Hint, so alphabetical position here is not counting
			/// order once counters reach two digits.
			/// </summary>
			public static string endingPartOne1{ get{ return Get ("Dialogue/endingPartOne1");}}
			public static string endingPartOne2{ get{ return Get ("Dialogue/endingPartOne2");}}
			public static string endingPartOne3{ get{ return Get ("Dialogue/endingPartOne3");}}
			public static string endingPartOne4{ get{ return Get ("Dialogue/endingPartOne4");}}
			public static string endingPartOne5{ get{ return Get ("Dialogue/endingPartOne5");}}
			public static string endingPartOne6{ get{ return Get ("Dialogue/endingPartOne6");}}
			public static string endingPartOne7{ get{ return Get ("Dialogue/endingPartOne7");}}
			public static string endingPartOne8{ get{ return Get ("Dialogue/endingPartOne8");}}
			public static string endingPartOne9{ get{ return Get ("Dialogue/endingPartOne9");}}
			/// <summary>
			/// enterCrewQuarters has two terms and enterOxygenRoom has five. Both come after
			/// endingPartOne because d sorts before t in "end" against "ent".
			/// </summary>
			public static string enterCrewQuarters1{ get{ return Get ("Dialogue/enterCrewQuarters1");}}
			public static string enterCrewQuarters2{ get{ return Get ("Dialogue/enterCrewQuarters2");}}
			public static string enterOxygenRoom1{ get{ return Get ("Dialogue/enterOxygenRoom1");}}
			public static string enterOxygenRoom2{ get{ return Get ("Dialogue/enterOxygenRoom2");}}
			public static string enterOxygenRoom3{ get{ return Get ("Dialogue/enterOxygenRoom3");}}
			public static string enterOxygenRoom4{ get{ return Get ("Dialogue/enterOxygenRoom4");}}
			public static string enterOxygenRoom5{ get{ return Get ("Dialogue/enterOxygenRoom5");}}
			/// <summary>
			/// findDeadB1 to findDeadB3 come before findDRetry1 because, with case ignored, e sorts
			/// before r; an ordinal comparison would have put the capital R first. The capital
			/// letters inside these names belong to the key and must be kept exactly in any string
			/// built for Get.
			/// </summary>
			public static string findDeadB1{ get{ return Get ("Dialogue/findDeadB1");}}
			public static string findDeadB2{ get{ return Get ("Dialogue/findDeadB2");}}
			public static string findDeadB3{ get{ return Get ("Dialogue/findDeadB3");}}
			public static string findDRetry1{ get{ return Get ("Dialogue/findDRetry1");}}
			public static string findDRetry2{ get{ return Get ("Dialogue/findDRetry2");}}
			/// <summary>
			/// findJakeComplete1 and findJakeComplete2 come after findDRetry because d sorts before
			/// j, and firstEngineLeakFound1 follows them because n sorts before r in "fin" against
			/// "fir".
			/// </summary>
			public static string findJakeComplete1{ get{ return Get ("Dialogue/findJakeComplete1");}}
			public static string findJakeComplete2{ get{ return Get ("Dialogue/findJakeComplete2");}}
			public static string firstEngineLeakFound1{ get{ return Get ("Dialogue/firstEngineLeakFound1");}}
			public static string gearBoxPuzzleIntro1{ get{ return Get ("Dialogue/gearBoxPuzzleIntro1");}}
			public static string gearBoxPuzzleIntro2{ get{ return Get ("Dialogue/gearBoxPuzzleIntro2");}}
			/// <summary>
			/// jakeFixed runs to 7 and jakeInjured to 4. Code that picks one of these series by a
			/// flag and then reads by index must cap the index for each series: index 5 exists for
			/// jakeFixed but not for jakeInjured.
			/// </summary>
			public static string jakeFixed1{ get{ return Get ("Dialogue/jakeFixed1");}}
			public static string jakeFixed2{ get{ return Get ("Dialogue/jakeFixed2");}}
			public static string jakeFixed3{ get{ return Get ("Dialogue/jakeFixed3");}}
			public static string jakeFixed4{ get{ return Get ("Dialogue/jakeFixed4");}}
			public static string jakeFixed5{ get{ return Get ("Dialogue/jakeFixed5");}}
			public static string jakeFixed6{ get{ return Get ("Dialogue/jakeFixed6");}}
			public static string jakeFixed7{ get{ return Get ("Dialogue/jakeFixed7");}}
			public static string jakeInjured1{ get{ return Get ("Dialogue/jakeInjured1");}}
			public static string jakeInjured2{ get{ return Get ("Dialogue/jakeInjured2");}}
			public static string jakeInjured3{ get{ return Get ("Dialogue/jakeInjured3");}}
			public static string jakeInjured4{ get{ return Get ("Dialogue/jakeInjured4");}}
			/// <summary>
			/// jakeSpacewalk has two terms; "jake" sorts before "jetp" because a sorts before e,
			/// which places jetplackPlanning after it.
			/// </summary>
			public static string jakeSpacewalk1{ get{ return Get ("Dialogue/jakeSpacewalk1");}}
			public static string jakeSpacewalk2{ get{ return Get ("Dialogue/jakeSpacewalk2");}}
			/// <summary>
			/// Five terms, jetplackPlanning1 to jetplackPlanning5. Each key must match its stored
			/// term character for character, so these keys carry exactly the letters of the
			/// property names. A key written any other way names a different term.
			/// </summary>
			public static string jetplackPlanning1{ get{ return Get ("Dialogue/jetplackPlanning1");}}
			public static string jetplackPlanning2{ get{ return Get ("Dialogue/jetplackPlanning2");}}
			public static string jetplackPlanning3{ get{ return Get ("Dialogue/jetplackPlanning3");}}
			public static string jetplackPlanning4{ get{ return Get ("Dialogue/jetplackPlanning4");}}
			public static string jetplackPlanning5{ get{ return Get ("Dialogue/jetplackPlanning5");}}
			/// <summary>
			/// landingPuzzleIntro1 to landingPuzzleIntro5 are five terms, and they sort before the
			/// landingStep group because P sorts before S.
			/// </summary>
			public static string landingPuzzleIntro1{ get{ return Get ("Dialogue/landingPuzzleIntro1");}}
			public static string landingPuzzleIntro2{ get{ return Get ("Dialogue/landingPuzzleIntro2");}}
			public static string landingPuzzleIntro3{ get{ return Get ("Dialogue/landingPuzzleIntro3");}}
			public static string landingPuzzleIntro4{ get{ return Get ("Dialogue/landingPuzzleIntro4");}}
			public static string landingPuzzleIntro5{ get{ return Get ("Dialogue/landingPuzzleIntro5");}}
			/// <summary>
			/// The landingStep terms use number words, not digits, so alphabetical order lists them
			/// as Five, Four, One, Three, Two rather than in counting order. Code that moves
			/// through them in sequence must write its own list. Their counts also differ: Five has
			/// 2, Four 3, One 1, Three 3 and Two 1.
			/// </summary>
			public static string landingStepFiveIntro1{ get{ return Get ("Dialogue/landingStepFiveIntro1");}}
			public static string landingStepFiveIntro2{ get{ return Get ("Dialogue/landingStepFiveIntro2");}}
			public static string landingStepFourIntro1{ get{ return Get ("Dialogue/landingStepFourIntro1");}}
			public static string landingStepFourIntro2{ get{ return Get ("Dialogue/landingStepFourIntro2");}}
			public static string landingStepFourIntro3{ get{ return Get ("Dialogue/landingStepFourIntro3");}}
			public static string landingStepOneIntro1{ get{ return Get ("Dialogue/landingStepOneIntro1");}}
			public static string landingStepThreeIntro1{ get{ return Get ("Dialogue/landingStepThreeIntro1");}}
			public static string landingStepThreeIntro2{ get{ return Get ("Dialogue/landingStepThreeIntro2");}}
			public static string landingStepThreeIntro3{ get{ return Get ("Dialogue/landingStepThreeIntro3");}}
			public static string landingStepTwoIntro1{ get{ return Get ("Dialogue/landingStepTwoIntro1");}}
			/// <summary>
			/// laserWrongArea1 comes before leaveAirlockTwoWithEVA1 because a sorts before e. The
			/// uppercase EVA is part of the key and is passed to Get unchanged.
			/// </summary>
			public static string laserWrongArea1{ get{ return Get ("Dialogue/laserWrongArea1");}}
			public static string leaveAirlockTwoWithEVA1{ get{ return Get ("Dialogue/leaveAirlockTwoWithEVA1");}}
			/// <summary>
			/// The manual...Found terms use number words as well, so they appear in the order Four,
			/// One, Three, Two, with exactly one term each. Code that maps a manual number to a key
			/// must pick the property by name, not by its position here.
			/// </summary>
			public static string manualFourFound1{ get{ return Get ("Dialogue/manualFourFound1");}}
			public static string manualOneFound1{ get{ return Get ("Dialogue/manualOneFound1");}}
			public static string manualThreeFound1{ get{ return Get ("Dialogue/manualThreeFound1");}}
			public static string manualTwoFound1{ get{ return Get ("Dialogue/manualTwoFound1");}}
			/// <summary>
			/// mazeEnginesIntro has two terms and mazeStorageIntro has one. Which of the three is
			/// read is decided by the caller, since nothing in this class links them.
			/// </summary>
			public static string mazeEnginesIntro1{ get{ return Get ("Dialogue/mazeEnginesIntro1");}}
			public static string mazeEnginesIntro2{ get{ return Get ("Dialogue/mazeEnginesIntro2");}}
			public static string mazeStorageIntro1{ get{ return Get ("Dialogue/mazeStorageIntro1");}}
			/// <summary>
			/// mixFailure1, mixFuelIntro1 and mixSuccess1 are three single terms. mixFailure1 sorts
			/// before mixFuelIntro1 because a sorts before u.
			/// </summary>
			public static string mixFailure1{ get{ return Get ("Dialogue/mixFailure1");}}
			public static string mixFuelIntro1{ get{ return Get ("Dialogue/mixFuelIntro1");}}
			public static string mixSuccess1{ get{ return Get ("Dialogue/mixSuccess1");}}
			/// <summary>
			/// noJetpackAirlockOne1 and noSuitAirlockOne1 differ only in the word after "no", and J
			/// sorts before S. Each is a separate lookup with its own key.
			/// </summary>
			public static string noJetpackAirlockOne1{ get{ return Get ("Dialogue/noJetpackAirlockOne1");}}
			public static string noSuitAirlockOne1{ get{ return Get ("Dialogue/noSuitAirlockOne1");}}
			/// <summary>
			/// Three observatoryIntro terms, followed by openEngineAirlock1 and two
			/// openObservatoryDoor terms; E sorts before O, which puts openEngineAirlock1 first.
			/// </summary>
			public static string observatoryIntro1{ get{ return Get ("Dialogue/observatoryIntro1");}}
			public static string observatoryIntro2{ get{ return Get ("Dialogue/observatoryIntro2");}}
			public static string observatoryIntro3{ get{ return Get ("Dialogue/observatoryIntro3");}}
			public static string openEngineAirlock1{ get{ return Get ("Dialogue/openEngineAirlock1");}}
			public static string openObservatoryDoor1{ get{ return Get ("Dialogue/openObservatoryDoor1");}}
			public static string openObservatoryDoor2{ get{ return Get ("Dialogue/openObservatoryDoor2");}}
			/// <summary>
			/// overrideComplete1 and overrideComplete2 come before oxygenFixed1 and oxygenFixed2
			/// because v sorts before x.
			/// </summary>
			public static string overrideComplete1{ get{ return Get ("Dialogue/overrideComplete1");}}
			public static string overrideComplete2{ get{ return Get ("Dialogue/overrideComplete2");}}
			public static string oxygenFixed1{ get{ return Get ("Dialogue/oxygenFixed1");}}
			public static string oxygenFixed2{ get{ return Get ("Dialogue/oxygenFixed2");}}
			/// <summary>
			/// parachutePuzzleComplete has three terms and parachutePuzzleIntro has four; Complete
			/// sorts before Intro because C sorts before I.
			/// </summary>
			public static string parachutePuzzleComplete1{ get{ return Get ("Dialogue/parachutePuzzleComplete1");}}
			public static string parachutePuzzleComplete2{ get{ return Get ("Dialogue/parachutePuzzleComplete2");}}
			public static string parachutePuzzleComplete3{ get{ return Get ("Dialogue/parachutePuzzleComplete3");}}
			public static string parachutePuzzleIntro1{ get{ return Get ("Dialogue/parachutePuzzleIntro1");}}
			public static string parachutePuzzleIntro2{ get{ return Get ("Dialogue/parachutePuzzleIntro2");}}
			public static string parachutePuzzleIntro3{ get{ return Get ("Dialogue/parachutePuzzleIntro3");}}
			public static string parachutePuzzleIntro4{ get{ return Get ("Dialogue/parachutePuzzleIntro4");}}
			/// <summary>
			/// powerStationIntro1 to powerStationIntro4, then printerIntro1 and pumpPuzzleIntro1 to
			/// pumpPuzzleIntro3. The order comes from comparing the letters after p: o, then r,
			/// then u.
			/// </summary>
			public static string powerStationIntro1{ get{ return Get ("Dialogue/powerStationIntro1");}}
			public static string powerStationIntro2{ get{ return Get ("Dialogue/powerStationIntro2");}}
			public static string powerStationIntro3{ get{ return Get ("Dialogue/powerStationIntro3");}}
			public static string powerStationIntro4{ get{ return Get ("Dialogue/powerStationIntro4");}}
			public static string printerIntro1{ get{ return Get ("Dialogue/printerIntro1");}}
			public static string pumpPuzzleIntro1{ get{ return Get ("Dialogue/pumpPuzzleIntro1");}}
			public static string pumpPuzzleIntro2{ get{ return Get ("Dialogue/pumpPuzzleIntro2");}}
			public static string pumpPuzzleIntro3{ get{ return Get ("Dialogue/pumpPuzzleIntro3");}}
			/// <summary>
			/// rightCamera1 here and wrongCamera1 at the end of the class sit far apart because
			/// entries are ordered by key, not by what they are read for. Look names up by key
			/// rather than by nearby entries.
			/// </summary>
			public static string rightCamera1{ get{ return Get ("Dialogue/rightCamera1");}}
			public static string robotAuthIntro1{ get{ return Get ("Dialogue/robotAuthIntro1");}}
			/// <summary>
			/// shuttleHold1 to shuttleHold3, then the solarDiagnostic terms, two Complete and one
			/// Intro; "sh" sorts before "so".
			/// </summary>
			public static string shuttleHold1{ get{ return Get ("Dialogue/shuttleHold1");}}
			public static string shuttleHold2{ get{ return Get ("Dialogue/shuttleHold2");}}
			public static string shuttleHold3{ get{ return Get ("Dialogue/shuttleHold3");}}
			public static string solarDiagnosticComplete1{ get{ return Get ("Dialogue/solarDiagnosticComplete1");}}
			public static string solarDiagnosticComplete2{ get{ return Get ("Dialogue/solarDiagnosticComplete2");}}
			public static string solarDiagnosticIntro1{ get{ return Get ("Dialogue/solarDiagnosticIntro1");}}
			/// <summary>
			/// soyuzUncovered1 and soyuzUncovered2 sort ahead of the spacesuit group because o
			/// sorts before p.
			/// </summary>
			public static string soyuzUncovered1{ get{ return Get ("Dialogue/soyuzUncovered1");}}
			public static string soyuzUncovered2{ get{ return Get ("Dialogue/soyuzUncovered2");}}
			/// <summary>
			/// spacesuitOn, spacesuitSortIntro and spacesuitSurvival are ordered by the letters
			/// after "spacesuit": O, then So, then Su. spacesuitSurvival has one Complete term and
			/// two Intro terms.
			/// </summary>
			public static string spacesuitOn1{ get{ return Get ("Dialogue/spacesuitOn1");}}
			public static string spacesuitOn2{ get{ return Get ("Dialogue/spacesuitOn2");}}
			public static string spacesuitSortIntro1{ get{ return Get ("Dialogue/spacesuitSortIntro1");}}
			public static string spacesuitSurvivalComplete1{ get{ return Get ("Dialogue/spacesuitSurvivalComplete1");}}
			public static string spacesuitSurvivalIntro1{ get{ return Get ("Dialogue/spacesuitSurvivalIntro1");}}
			public static string spacesuitSurvivalIntro2{ get{ return Get ("Dialogue/spacesuitSurvivalIntro2");}}
			/// <summary>
			/// startSickBayJakeFixed runs from 1 to 6 and startSickBayJakeHurt from 1 to 2. A
			/// caller choosing between them by state must cap the index for each series.
			/// </summary>
			public static string startSickBayJakeFixed1{ get{ return Get ("Dialogue/startSickBayJakeFixed1");}}
			public static string startSickBayJakeFixed2{ get{ return Get ("Dialogue/startSickBayJakeFixed2");}}
			public static string startSickBayJakeFixed3{ get{ return Get ("Dialogue/startSickBayJakeFixed3");}}
			public static string startSickBayJakeFixed4{ get{ return Get ("Dialogue/startSickBayJakeFixed4");}}
			public static string startSickBayJakeFixed5{ get{ return Get ("Dialogue/startSickBayJakeFixed5");}}
			public static string startSickBayJakeFixed6{ get{ return Get ("Dialogue/startSickBayJakeFixed6");}}
			public static string startSickBayJakeHurt1{ get{ return Get ("Dialogue/startSickBayJakeHurt1");}}
			public static string startSickBayJakeHurt2{ get{ return Get ("Dialogue/startSickBayJakeHurt2");}}
			/// <summary>
			/// Four storageIntro terms, then suitOffAirlockOne1 and suitOnAirlockOne1; "Off" sorts
			/// before "On" because f sorts before n.
			/// </summary>
			public static string storageIntro1{ get{ return Get ("Dialogue/storageIntro1");}}
			public static string storageIntro2{ get{ return Get ("Dialogue/storageIntro2");}}
			public static string storageIntro3{ get{ return Get ("Dialogue/storageIntro3");}}
			public static string storageIntro4{ get{ return Get ("Dialogue/storageIntro4");}}
			public static string suitOffAirlockOne1{ get{ return Get ("Dialogue/suitOffAirlockOne1");}}
			public static string suitOnAirlockOne1{ get{ return Get ("Dialogue/suitOnAirlockOne1");}}
			/// <summary>
			/// tapCockpit uses number words again, so the order is One, Three, Two, not counting
			/// order. tapRecreationDoor has three numbered terms.
			/// </summary>
			public static string tapCockpitOne1{ get{ return Get ("Dialogue/tapCockpitOne1");}}
			public static string tapCockpitThree1{ get{ return Get ("Dialogue/tapCockpitThree1");}}
			public static string tapCockpitTwo1{ get{ return Get ("Dialogue/tapCockpitTwo1");}}
			public static string tapRecreationDoor1{ get{ return Get ("Dialogue/tapRecreationDoor1");}}
			public static string tapRecreationDoor2{ get{ return Get ("Dialogue/tapRecreationDoor2");}}
			public static string tapRecreationDoor3{ get{ return Get ("Dialogue/tapRecreationDoor3");}}
			/// <summary>
			/// temperaturePuzzleIntro1, toxicAirComplete1, twoWrongValves1, unlockHangarIntro1 and
			/// usePlunger1 are single terms, each read by its own lookup.
			/// </summary>
			public static string temperaturePuzzleIntro1{ get{ return Get ("Dialogue/temperaturePuzzleIntro1");}}
			public static string toxicAirComplete1{ get{ return Get ("Dialogue/toxicAirComplete1");}}
			public static string twoWrongValves1{ get{ return Get ("Dialogue/twoWrongValves1");}}
			public static string unlockHangarIntro1{ get{ return Get ("Dialogue/unlockHangarIntro1");}}
			public static string usePlunger1{ get{ return Get ("Dialogue/usePlunger1");}}
			/// <summary>
			/// warningCorridorFour and warningSickBay have two terms each. As with the other number
			/// words here, "Four" is part of the name and not a counter.
			/// </summary>
			public static string warningCorridorFour1{ get{ return Get ("Dialogue/warningCorridorFour1");}}
			public static string warningCorridorFour2{ get{ return Get ("Dialogue/warningCorridorFour2");}}
			public static string warningSickBay1{ get{ return Get ("Dialogue/warningSickBay1");}}
			public static string warningSickBay2{ get{ return Get ("Dialogue/warningSickBay2");}}
			/// <summary>
			/// weightBalanceIntro1 and weightBalanceIntro2 come before wrongCamera1 because e sorts
			/// before r.
			/// </summary>
			public static string weightBalanceIntro1{ get{ return Get ("Dialogue/weightBalanceIntro1");}}
			public static string weightBalanceIntro2{ get{ return Get ("Dialogue/weightBalanceIntro2");}}
			/// <summary>
			/// Last entry in Dialogue: w followed by r sorts after every other key in this class. A
			/// key added alphabetically after it belongs below this line.
			/// </summary>
			public static string wrongCamera1{ get{ return Get ("Dialogue/wrongCamera1");}}
		}


		/// <summary>
		/// Every key here is "Hint/" followed by the property name. Apart from LANGUAGES at the
		/// end, the names are HINTLINE_ followed by a decimal number, listed in character order:
		/// HINTLINE_10 is first, HINTLINE_100 follows it, and HINTLINE_4 comes after HINTLINE_399.
		/// The numbers do not form a complete range; 1 to 3, 11, 12, 119 and 120 are among those
		/// with no property.
		/// </summary>
		public static class Hint
		{
			/// <summary>
			/// Get("Hint/HINTLINE_" + n) makes the same call as the matching property for any n
			/// declared here. It also builds keys for numbers no property declares, such as n =
			/// 119; that call still reaches GetTermTranslation, and what it returns for such a key
			/// is up to LocalizationManager.
			/// </summary>
			public static string HINTLINE_10{ get{ return Get ("Hint/HINTLINE_10");}}
			public static string HINTLINE_100{ get{ return Get ("Hint/HINTLINE_100");}}
			public static string HINTLINE_101{ get{ return Get ("Hint/HINTLINE_101");}}
			public static string HINTLINE_102{ get{ return Get ("Hint/HINTLINE_102");}}
			public static string HINTLINE_103{ get{ return Get ("Hint/HINTLINE_103");}}
			public static string HINTLINE_104{ get{ return Get ("Hint/HINTLINE_104");}}
			public static string HINTLINE_105{ get{ return Get ("Hint/HINTLINE_105");}}
			public static string HINTLINE_106{ get{ return Get ("Hint/HINTLINE_106");}}
			public static string HINTLINE_107{ get{ return Get ("Hint/HINTLINE_107");}}
			public static string HINTLINE_108{ get{ return Get ("Hint/HINTLINE_108");}}
			public static string HINTLINE_109{ get{ return Get ("Hint/HINTLINE_109");}}
			public static string HINTLINE_110{ get{ return Get ("Hint/HINTLINE_110");}}
			public static string HINTLINE_111{ get{ return Get ("Hint/HINTLINE_111");}}
			public static string HINTLINE_112{ get{ return Get ("Hint/HINTLINE_112");}}
			public static string HINTLINE_113{ get{ return Get ("Hint/HINTLINE_113");}}
			public static string HINTLINE_114{ get{ return Get ("Hint/HINTLINE_114");}}
			public static string HINTLINE_115{ get{ return Get ("Hint/HINTLINE_115");}}
			public static string HINTLINE_116{ get{ return Get ("Hint/HINTLINE_116");}}
			public static string HINTLINE_117{ get{ return Get ("Hint/HINTLINE_117");}}
			public static string HINTLINE_118{ get{ return Get ("Hint/HINTLINE_118");}}
			/// <summary>
			/// HINTLINE_118 is followed directly by HINTLINE_121, because 119 and 120 are not
			/// declared. Code that counts up one at a time cannot assume every number in between
			/// has a property.
			/// </summary>
			public static string HINTLINE_121{ get{ return Get ("Hint/HINTLINE_121");}}
			public static string HINTLINE_122{ get{ return Get ("Hint/HINTLINE_122");}}
			public static string HINTLINE_123{ get{ return Get ("Hint/HINTLINE_123");}}
			public static string HINTLINE_124{ get{ return Get ("Hint/HINTLINE_124");}}
			public static string HINTLINE_125{ get{ return Get ("Hint/HINTLINE_125");}}
			public static string HINTLINE_126{ get{ return Get ("Hint/HINTLINE_126");}}
			public static string HINTLINE_127{ get{ return Get ("Hint/HINTLINE_127");}}
			public static string HINTLINE_128{ get{ return Get ("Hint/HINTLINE_128");}}
			public static string HINTLINE_129{ get{ return Get ("Hint/HINTLINE_129");}}
			/// <summary>
			/// HINTLINE_13 appears after HINTLINE_129 because digits compare as characters. Both
			/// strings share "HINTLINE_1", then the 2 in 129 is lower than the 3 in 13, so 129
			/// comes first. By the same rule each two-digit name sits just before the three-digit
			/// names that begin with its digits, as 13 sits before 130.
			/// </summary>
			public static string HINTLINE_13{ get{ return Get ("Hint/HINTLINE_13");}}
			public static string HINTLINE_130{ get{ return Get ("Hint/HINTLINE_130");}}
			public static string HINTLINE_131{ get{ return Get ("Hint/HINTLINE_131");}}
			/// <summary>
			/// HINTLINE_132 and HINTLINE_133 are not declared, so the next number after
			/// HINTLINE_131 is 134.
			/// </summary>
			public static string HINTLINE_134{ get{ return Get ("Hint/HINTLINE_134");}}
			public static string HINTLINE_135{ get{ return Get ("Hint/HINTLINE_135");}}
			public static string HINTLINE_136{ get{ return Get ("Hint/HINTLINE_136");}}
			public static string HINTLINE_137{ get{ return Get ("Hint/HINTLINE_137");}}
			public static string HINTLINE_138{ get{ return Get ("Hint/HINTLINE_138");}}
			public static string HINTLINE_139{ get{ return Get ("Hint/HINTLINE_139");}}
			public static string HINTLINE_14{ get{ return Get ("Hint/HINTLINE_14");}}
			public static string HINTLINE_140{ get{ return Get ("Hint/HINTLINE_140");}}
			public static string HINTLINE_141{ get{ return Get ("Hint/HINTLINE_141");}}
			public static string HINTLINE_142{ get{ return Get ("Hint/HINTLINE_142");}}
			public static string HINTLINE_143{ get{ return Get ("Hint/HINTLINE_143");}}
			public static string HINTLINE_144{ get{ return Get ("Hint/HINTLINE_144");}}
			public static string HINTLINE_145{ get{ return Get ("Hint/HINTLINE_145");}}
			public static string HINTLINE_146{ get{ return Get ("Hint/HINTLINE_146");}}
			public static string HINTLINE_147{ get{ return Get ("Hint/HINTLINE_147");}}
			public static string HINTLINE_148{ get{ return Get ("Hint/HINTLINE_148");}}
			public static string HINTLINE_149{ get{ return Get ("Hint/HINTLINE_149");}}
			public static string HINTLINE_15{ get{ return Get ("Hint/HINTLINE_15");}}
			public static string HINTLINE_150{ get{ return Get ("Hint/HINTLINE_150");}}
			public static string HINTLINE_151{ get{ return Get ("Hint/HINTLINE_151");}}
			public static string HINTLINE_152{ get{ return Get ("Hint/HINTLINE_152");}}
			public static string HINTLINE_153{ get{ return Get ("Hint/HINTLINE_153");}}
			public static string HINTLINE_154{ get{ return Get ("Hint/HINTLINE_154");}}
			public static string HINTLINE_155{ get{ return Get ("Hint/HINTLINE_155");}}
			public static string HINTLINE_156{ get{ return Get ("Hint/HINTLINE_156");}}
			public static string HINTLINE_157{ get{ return Get ("Hint/HINTLINE_157");}}
			public static string HINTLINE_158{ get{ return Get ("Hint/HINTLINE_158");}}
			public static string HINTLINE_159{ get{ return Get ("Hint/HINTLINE_159");}}
			public static string HINTLINE_16{ get{ return Get ("Hint/HINTLINE_16");}}
			public static string HINTLINE_160{ get{ return Get ("Hint/HINTLINE_160");}}
			public static string HINTLINE_161{ get{ return Get ("Hint/HINTLINE_161");}}
			public static string HINTLINE_162{ get{ return Get ("Hint/HINTLINE_162");}}
			public static string HINTLINE_163{ get{ return Get ("Hint/HINTLINE_163");}}
			public static string HINTLINE_164{ get{ return Get ("Hint/HINTLINE_164");}}
			public static string HINTLINE_165{ get{ return Get ("Hint/HINTLINE_165");}}
			public static string HINTLINE_166{ get{ return Get ("Hint/HINTLINE_166");}}
			public static string HINTLINE_167{ get{ return Get ("Hint/HINTLINE_167");}}
			public static string HINTLINE_168{ get{ return Get ("Hint/HINTLINE_168");}}
			public static string HINTLINE_169{ get{ return Get ("Hint/HINTLINE_169");}}
			public static string HINTLINE_17{ get{ return Get ("Hint/HINTLINE_17");}}
			public static string HINTLINE_170{ get{ return Get ("Hint/HINTLINE_170");}}
			public static string HINTLINE_171{ get{ return Get ("Hint/HINTLINE_171");}}
			public static string HINTLINE_172{ get{ return Get ("Hint/HINTLINE_172");}}
			public static string HINTLINE_173{ get{ return Get ("Hint/HINTLINE_173");}}
			public static string HINTLINE_174{ get{ return Get ("Hint/HINTLINE_174");}}
			public static string HINTLINE_175{ get{ return Get ("Hint/HINTLINE_175");}}
			public static string HINTLINE_176{ get{ return Get ("Hint/HINTLINE_176");}}
			public static string HINTLINE_177{ get{ return Get ("Hint/HINTLINE_177");}}
			public static string HINTLINE_178{ get{ return Get ("Hint/HINTLINE_178");}}
			public static string HINTLINE_179{ get{ return Get ("Hint/HINTLINE_179");}}
			public static string HINTLINE_18{ get{ return Get ("Hint/HINTLINE_18");}}
			public static string HINTLINE_180{ get{ return Get ("Hint/HINTLINE_180");}}
			public static string HINTLINE_181{ get{ return Get ("Hint/HINTLINE_181");}}
			public static string HINTLINE_182{ get{ return Get ("Hint/HINTLINE_182");}}
			public static string HINTLINE_183{ get{ return Get ("Hint/HINTLINE_183");}}
			public static string HINTLINE_184{ get{ return Get ("Hint/HINTLINE_184");}}
			public static string HINTLINE_185{ get{ return Get ("Hint/HINTLINE_185");}}
			public static string HINTLINE_186{ get{ return Get ("Hint/HINTLINE_186");}}
			public static string HINTLINE_187{ get{ return Get ("Hint/HINTLINE_187");}}
			public static string HINTLINE_188{ get{ return Get ("Hint/HINTLINE_188");}}
			public static string HINTLINE_189{ get{ return Get ("Hint/HINTLINE_189");}}
			public static string HINTLINE_19{ get{ return Get ("Hint/HINTLINE_19");}}
			public static string HINTLINE_190{ get{ return Get ("Hint/HINTLINE_190");}}
			public static string HINTLINE_191{ get{ return Get ("Hint/HINTLINE_191");}}
			public static string HINTLINE_192{ get{ return Get ("Hint/HINTLINE_192");}}
			/// <summary>
			/// 193 and 194 are skipped, and so are 197 and 198 after HINTLINE_196. The declared
			/// numbers from 192 to 199 are therefore 192, 195, 196 and 199.
			/// </summary>
			public static string HINTLINE_195{ get{ return Get ("Hint/HINTLINE_195");}}
			public static string HINTLINE_196{ get{ return Get ("Hint/HINTLINE_196");}}
			public static string HINTLINE_199{ get{ return Get ("Hint/HINTLINE_199");}}
			public static string HINTLINE_20{ get{ return Get ("Hint/HINTLINE_20");}}
			public static string HINTLINE_200{ get{ return Get ("Hint/HINTLINE_200");}}
			public static string HINTLINE_201{ get{ return Get ("Hint/HINTLINE_201");}}
			public static string HINTLINE_202{ get{ return Get ("Hint/HINTLINE_202");}}
			public static string HINTLINE_203{ get{ return Get ("Hint/HINTLINE_203");}}
			public static string HINTLINE_204{ get{ return Get ("Hint/HINTLINE_204");}}
			public static string HINTLINE_205{ get{ return Get ("Hint/HINTLINE_205");}}
			public static string HINTLINE_206{ get{ return Get ("Hint/HINTLINE_206");}}
			public static string HINTLINE_207{ get{ return Get ("Hint/HINTLINE_207");}}
			public static string HINTLINE_208{ get{ return Get ("Hint/HINTLINE_208");}}
			public static string HINTLINE_209{ get{ return Get ("Hint/HINTLINE_209");}}
			public static string HINTLINE_21{ get{ return Get ("Hint/HINTLINE_21");}}
			public static string HINTLINE_210{ get{ return Get ("Hint/HINTLINE_210");}}
			public static string HINTLINE_211{ get{ return Get ("Hint/HINTLINE_211");}}
			public static string HINTLINE_212{ get{ return Get ("Hint/HINTLINE_212");}}
			public static string HINTLINE_213{ get{ return Get ("Hint/HINTLINE_213");}}
			public static string HINTLINE_214{ get{ return Get ("Hint/HINTLINE_214");}}
			public static string HINTLINE_215{ get{ return Get ("Hint/HINTLINE_215");}}
			public static string HINTLINE_216{ get{ return Get ("Hint/HINTLINE_216");}}
			public static string HINTLINE_217{ get{ return Get ("Hint/HINTLINE_217");}}
			public static string HINTLINE_218{ get{ return Get ("Hint/HINTLINE_218");}}
			public static string HINTLINE_219{ get{ return Get ("Hint/HINTLINE_219");}}
			public static string HINTLINE_22{ get{ return Get ("Hint/HINTLINE_22");}}
			public static string HINTLINE_220{ get{ return Get ("Hint/HINTLINE_220");}}
			public static string HINTLINE_221{ get{ return Get ("Hint/HINTLINE_221");}}
			public static string HINTLINE_222{ get{ return Get ("Hint/HINTLINE_222");}}
			public static string HINTLINE_223{ get{ return Get ("Hint/HINTLINE_223");}}
			public static string HINTLINE_224{ get{ return Get ("Hint/HINTLINE_224");}}
			public static string HINTLINE_225{ get{ return Get ("Hint/HINTLINE_225");}}
			public static string HINTLINE_226{ get{ return Get ("Hint/HINTLINE_226");}}
			public static string HINTLINE_227{ get{ return Get ("Hint/HINTLINE_227");}}
			public static string HINTLINE_228{ get{ return Get ("Hint/HINTLINE_228");}}
			public static string HINTLINE_23{ get{ return Get ("Hint/HINTLINE_23");}}
			/// <summary>
			/// HINTLINE_229 and HINTLINE_230 are not declared, so HINTLINE_228 and then HINTLINE_23
			/// are followed directly by HINTLINE_231.
			/// </summary>
			public static string HINTLINE_231{ get{ return Get ("Hint/HINTLINE_231");}}
			public static string HINTLINE_232{ get{ return Get ("Hint/HINTLINE_232");}}
			public static string HINTLINE_233{ get{ return Get ("Hint/HINTLINE_233");}}
			public static string HINTLINE_234{ get{ return Get ("Hint/HINTLINE_234");}}
			public static string HINTLINE_235{ get{ return Get ("Hint/HINTLINE_235");}}
			public static string HINTLINE_236{ get{ return Get ("Hint/HINTLINE_236");}}
			public static string HINTLINE_237{ get{ return Get ("Hint/HINTLINE_237");}}
			public static string HINTLINE_238{ get{ return Get ("Hint/HINTLINE_238");}}
			public static string HINTLINE_239{ get{ return Get ("Hint/HINTLINE_239");}}
			public static string HINTLINE_24{ get{ return Get ("Hint/HINTLINE_24");}}
			public static string HINTLINE_240{ get{ return Get ("Hint/HINTLINE_240");}}
			public static string HINTLINE_241{ get{ return Get ("Hint/HINTLINE_241");}}
			public static string HINTLINE_242{ get{ return Get ("Hint/HINTLINE_242");}}
			public static string HINTLINE_243{ get{ return Get ("Hint/HINTLINE_243");}}
			public static string HINTLINE_244{ get{ return Get ("Hint/HINTLINE_244");}}
			public static string HINTLINE_245{ get{ return Get ("Hint/HINTLINE_245");}}
			public static string HINTLINE_246{ get{ return Get ("Hint/HINTLINE_246");}}
			public static string HINTLINE_247{ get{ return Get ("Hint/HINTLINE_247");}}
			public static string HINTLINE_248{ get{ return Get ("Hint/HINTLINE_248");}}
			public static string HINTLINE_249{ get{ return Get ("Hint/HINTLINE_249");}}
			public static string HINTLINE_25{ get{ return Get ("Hint/HINTLINE_25");}}
			public static string HINTLINE_250{ get{ return Get ("Hint/HINTLINE_250");}}
			public static string HINTLINE_251{ get{ return Get ("Hint/HINTLINE_251");}}
			public static string HINTLINE_252{ get{ return Get ("Hint/HINTLINE_252");}}
			public static string HINTLINE_253{ get{ return Get ("Hint/HINTLINE_253");}}
			public static string HINTLINE_254{ get{ return Get ("Hint/HINTLINE_254");}}
			public static string HINTLINE_255{ get{ return Get ("Hint/HINTLINE_255");}}
			public static string HINTLINE_256{ get{ return Get ("Hint/HINTLINE_256");}}
			public static string HINTLINE_257{ get{ return Get ("Hint/HINTLINE_257");}}
			public static string HINTLINE_258{ get{ return Get ("Hint/HINTLINE_258");}}
			public static string HINTLINE_259{ get{ return Get ("Hint/HINTLINE_259");}}
			public static string HINTLINE_26{ get{ return Get ("Hint/HINTLINE_26");}}
			public static string HINTLINE_260{ get{ return Get ("Hint/HINTLINE_260");}}
			public static string HINTLINE_261{ get{ return Get ("Hint/HINTLINE_261");}}
			/// <summary>
			/// HINTLINE_262 and HINTLINE_263 are not declared between HINTLINE_261 and
			/// HINTLINE_264.
			/// </summary>
			public static string HINTLINE_264{ get{ return Get ("Hint/HINTLINE_264");}}
			public static string HINTLINE_265{ get{ return Get ("Hint/HINTLINE_265");}}
			public static string HINTLINE_266{ get{ return Get ("Hint/HINTLINE_266");}}
			public static string HINTLINE_267{ get{ return Get ("Hint/HINTLINE_267");}}
			public static string HINTLINE_268{ get{ return Get ("Hint/HINTLINE_268");}}
			public static string HINTLINE_269{ get{ return Get ("Hint/HINTLINE_269");}}
			public static string HINTLINE_27{ get{ return Get ("Hint/HINTLINE_27");}}
			public static string HINTLINE_270{ get{ return Get ("Hint/HINTLINE_270");}}
			public static string HINTLINE_271{ get{ return Get ("Hint/HINTLINE_271");}}
			public static string HINTLINE_272{ get{ return Get ("Hint/HINTLINE_272");}}
			public static string HINTLINE_273{ get{ return Get ("Hint/HINTLINE_273");}}
			public static string HINTLINE_274{ get{ return Get ("Hint/HINTLINE_274");}}
			public static string HINTLINE_275{ get{ return Get ("Hint/HINTLINE_275");}}
			public static string HINTLINE_276{ get{ return Get ("Hint/HINTLINE_276");}}
			public static string HINTLINE_277{ get{ return Get ("Hint/HINTLINE_277");}}
			public static string HINTLINE_278{ get{ return Get ("Hint/HINTLINE_278");}}
			public static string HINTLINE_279{ get{ return Get ("Hint/HINTLINE_279");}}
			public static string HINTLINE_28{ get{ return Get ("Hint/HINTLINE_28");}}
			public static string HINTLINE_280{ get{ return Get ("Hint/HINTLINE_280");}}
			public static string HINTLINE_281{ get{ return Get ("Hint/HINTLINE_281");}}
			public static string HINTLINE_282{ get{ return Get ("Hint/HINTLINE_282");}}
			public static string HINTLINE_283{ get{ return Get ("Hint/HINTLINE_283");}}
			public static string HINTLINE_284{ get{ return Get ("Hint/HINTLINE_284");}}
			public static string HINTLINE_285{ get{ return Get ("Hint/HINTLINE_285");}}
			public static string HINTLINE_286{ get{ return Get ("Hint/HINTLINE_286");}}
			public static string HINTLINE_287{ get{ return Get ("Hint/HINTLINE_287");}}
			public static string HINTLINE_288{ get{ return Get ("Hint/HINTLINE_288");}}
			public static string HINTLINE_289{ get{ return Get ("Hint/HINTLINE_289");}}
			public static string HINTLINE_29{ get{ return Get ("Hint/HINTLINE_29");}}
			public static string HINTLINE_290{ get{ return Get ("Hint/HINTLINE_290");}}
			public static string HINTLINE_291{ get{ return Get ("Hint/HINTLINE_291");}}
			public static string HINTLINE_292{ get{ return Get ("Hint/HINTLINE_292");}}
			public static string HINTLINE_293{ get{ return Get ("Hint/HINTLINE_293");}}
			public static string HINTLINE_294{ get{ return Get ("Hint/HINTLINE_294");}}
			public static string HINTLINE_295{ get{ return Get ("Hint/HINTLINE_295");}}
			public static string HINTLINE_296{ get{ return Get ("Hint/HINTLINE_296");}}
			public static string HINTLINE_297{ get{ return Get ("Hint/HINTLINE_297");}}
			public static string HINTLINE_298{ get{ return Get ("Hint/HINTLINE_298");}}
			public static string HINTLINE_299{ get{ return Get ("Hint/HINTLINE_299");}}
			public static string HINTLINE_30{ get{ return Get ("Hint/HINTLINE_30");}}
			public static string HINTLINE_300{ get{ return Get ("Hint/HINTLINE_300");}}
			public static string HINTLINE_301{ get{ return Get ("Hint/HINTLINE_301");}}
			/// <summary>
			/// 302 and 303 are not declared. After HINTLINE_306, 307 and 308 are skipped as well,
			/// and the list resumes at HINTLINE_309.
			/// </summary>
			public static string HINTLINE_304{ get{ return Get ("Hint/HINTLINE_304");}}
			public static string HINTLINE_305{ get{ return Get ("Hint/HINTLINE_305");}}
			public static string HINTLINE_306{ get{ return Get ("Hint/HINTLINE_306");}}
			public static string HINTLINE_309{ get{ return Get ("Hint/HINTLINE_309");}}
			public static string HINTLINE_31{ get{ return Get ("Hint/HINTLINE_31");}}
			public static string HINTLINE_310{ get{ return Get ("Hint/HINTLINE_310");}}
			public static string HINTLINE_311{ get{ return Get ("Hint/HINTLINE_311");}}
			public static string HINTLINE_312{ get{ return Get ("Hint/HINTLINE_312");}}
			public static string HINTLINE_313{ get{ return Get ("Hint/HINTLINE_313");}}
			public static string HINTLINE_314{ get{ return Get ("Hint/HINTLINE_314");}}
			public static string HINTLINE_315{ get{ return Get ("Hint/HINTLINE_315");}}
			public static string HINTLINE_316{ get{ return Get ("Hint/HINTLINE_316");}}
			public static string HINTLINE_317{ get{ return Get ("Hint/HINTLINE_317");}}
			public static string HINTLINE_318{ get{ return Get ("Hint/HINTLINE_318");}}
			public static string HINTLINE_319{ get{ return Get ("Hint/HINTLINE_319");}}
			public static string HINTLINE_32{ get{ return Get ("Hint/HINTLINE_32");}}
			public static string HINTLINE_320{ get{ return Get ("Hint/HINTLINE_320");}}
			public static string HINTLINE_321{ get{ return Get ("Hint/HINTLINE_321");}}
			public static string HINTLINE_322{ get{ return Get ("Hint/HINTLINE_322");}}
			public static string HINTLINE_323{ get{ return Get ("Hint/HINTLINE_323");}}
			public static string HINTLINE_324{ get{ return Get ("Hint/HINTLINE_324");}}
			public static string HINTLINE_325{ get{ return Get ("Hint/HINTLINE_325");}}
			public static string HINTLINE_326{ get{ return Get ("Hint/HINTLINE_326");}}
			public static string HINTLINE_327{ get{ return Get ("Hint/HINTLINE_327");}}
			public static string HINTLINE_328{ get{ return Get ("Hint/HINTLINE_328");}}
			public static string HINTLINE_329{ get{ return Get ("Hint/HINTLINE_329");}}
			public static string HINTLINE_33{ get{ return Get ("Hint/HINTLINE_33");}}
			public static string HINTLINE_330{ get{ return Get ("Hint/HINTLINE_330");}}
			public static string HINTLINE_331{ get{ return Get ("Hint/HINTLINE_331");}}
			public static string HINTLINE_332{ get{ return Get ("Hint/HINTLINE_332");}}
			public static string HINTLINE_333{ get{ return Get ("Hint/HINTLINE_333");}}
			public static string HINTLINE_334{ get{ return Get ("Hint/HINTLINE_334");}}
			public static string HINTLINE_335{ get{ return Get ("Hint/HINTLINE_335");}}
			public static string HINTLINE_336{ get{ return Get ("Hint/HINTLINE_336");}}
			public static string HINTLINE_337{ get{ return Get ("Hint/HINTLINE_337");}}
			public static string HINTLINE_338{ get{ return Get ("Hint/HINTLINE_338");}}
			public static string HINTLINE_339{ get{ return Get ("Hint/HINTLINE_339");}}
			public static string HINTLINE_34{ get{ return Get ("Hint/HINTLINE_34");}}
			public static string HINTLINE_340{ get{ return Get ("Hint/HINTLINE_340");}}
			public static string HINTLINE_341{ get{ return Get ("Hint/HINTLINE_341");}}
			public static string HINTLINE_342{ get{ return Get ("Hint/HINTLINE_342");}}
			public static string HINTLINE_343{ get{ return Get ("Hint/HINTLINE_343");}}
			public static string HINTLINE_344{ get{ return Get ("Hint/HINTLINE_344");}}
			public static string HINTLINE_345{ get{ return Get ("Hint/HINTLINE_345");}}
			public static string HINTLINE_346{ get{ return Get ("Hint/HINTLINE_346");}}
			public static string HINTLINE_347{ get{ return Get ("Hint/HINTLINE_347");}}
			public static string HINTLINE_348{ get{ return Get ("Hint/HINTLINE_348");}}
			public static string HINTLINE_349{ get{ return Get ("Hint/HINTLINE_349");}}
			public static string HINTLINE_35{ get{ return Get ("Hint/HINTLINE_35");}}
			public static string HINTLINE_350{ get{ return Get ("Hint/HINTLINE_350");}}
			public static string HINTLINE_351{ get{ return Get ("Hint/HINTLINE_351");}}
			public static string HINTLINE_352{ get{ return Get ("Hint/HINTLINE_352");}}
			public static string HINTLINE_353{ get{ return Get ("Hint/HINTLINE_353");}}
			public static string HINTLINE_354{ get{ return Get ("Hint/HINTLINE_354");}}
			public static string HINTLINE_355{ get{ return Get ("Hint/HINTLINE_355");}}
			/// <summary>
			/// HINTLINE_356 and HINTLINE_357 are not declared, so HINTLINE_355 is followed by 358.
			/// </summary>
			public static string HINTLINE_358{ get{ return Get ("Hint/HINTLINE_358");}}
			public static string HINTLINE_359{ get{ return Get ("Hint/HINTLINE_359");}}
			public static string HINTLINE_36{ get{ return Get ("Hint/HINTLINE_36");}}
			public static string HINTLINE_360{ get{ return Get ("Hint/HINTLINE_360");}}
			public static string HINTLINE_361{ get{ return Get ("Hint/HINTLINE_361");}}
			/// <summary>
			/// HINTLINE_362 is not declared between 361 and 363.
			/// </summary>
			public static string HINTLINE_363{ get{ return Get ("Hint/HINTLINE_363");}}
			public static string HINTLINE_364{ get{ return Get ("Hint/HINTLINE_364");}}
			public static string HINTLINE_365{ get{ return Get ("Hint/HINTLINE_365");}}
			public static string HINTLINE_366{ get{ return Get ("Hint/HINTLINE_366");}}
			public static string HINTLINE_367{ get{ return Get ("Hint/HINTLINE_367");}}
			public static string HINTLINE_368{ get{ return Get ("Hint/HINTLINE_368");}}
			public static string HINTLINE_369{ get{ return Get ("Hint/HINTLINE_369");}}
			public static string HINTLINE_37{ get{ return Get ("Hint/HINTLINE_37");}}
			public static string HINTLINE_370{ get{ return Get ("Hint/HINTLINE_370");}}
			public static string HINTLINE_371{ get{ return Get ("Hint/HINTLINE_371");}}
			public static string HINTLINE_372{ get{ return Get ("Hint/HINTLINE_372");}}
			public static string HINTLINE_373{ get{ return Get ("Hint/HINTLINE_373");}}
			public static string HINTLINE_374{ get{ return Get ("Hint/HINTLINE_374");}}
			public static string HINTLINE_375{ get{ return Get ("Hint/HINTLINE_375");}}
			public static string HINTLINE_376{ get{ return Get ("Hint/HINTLINE_376");}}
			public static string HINTLINE_377{ get{ return Get ("Hint/HINTLINE_377");}}
			public static string HINTLINE_378{ get{ return Get ("Hint/HINTLINE_378");}}
			public static string HINTLINE_379{ get{ return Get ("Hint/HINTLINE_379");}}
			/// <summary>
			/// No two-digit HINTLINE_38 or HINTLINE_39 is declared. That is why HINTLINE_379 leads
			/// straight to HINTLINE_380 and the three-digit 38x and 39x names follow on without a
			/// two-digit name before them.
			/// </summary>
			public static string HINTLINE_380{ get{ return Get ("Hint/HINTLINE_380");}}
			public static string HINTLINE_381{ get{ return Get ("Hint/HINTLINE_381");}}
			public static string HINTLINE_382{ get{ return Get ("Hint/HINTLINE_382");}}
			public static string HINTLINE_383{ get{ return Get ("Hint/HINTLINE_383");}}
			public static string HINTLINE_384{ get{ return Get ("Hint/HINTLINE_384");}}
			public static string HINTLINE_385{ get{ return Get ("Hint/HINTLINE_385");}}
			public static string HINTLINE_386{ get{ return Get ("Hint/HINTLINE_386");}}
			public static string HINTLINE_387{ get{ return Get ("Hint/HINTLINE_387");}}
			public static string HINTLINE_388{ get{ return Get ("Hint/HINTLINE_388");}}
			public static string HINTLINE_389{ get{ return Get ("Hint/HINTLINE_389");}}
			public static string HINTLINE_390{ get{ return Get ("Hint/HINTLINE_390");}}
			public static string HINTLINE_391{ get{ return Get ("Hint/HINTLINE_391");}}
			public static string HINTLINE_392{ get{ return Get ("Hint/HINTLINE_392");}}
			public static string HINTLINE_393{ get{ return Get ("Hint/HINTLINE_393");}}
			public static string HINTLINE_394{ get{ return Get ("Hint/HINTLINE_394");}}
			public static string HINTLINE_395{ get{ return Get ("Hint/HINTLINE_395");}}
			public static string HINTLINE_396{ get{ return Get ("Hint/HINTLINE_396");}}
			/// <summary>
			/// HINTLINE_397 is not declared, so HINTLINE_396 is followed by 398.
			/// </summary>
			public static string HINTLINE_398{ get{ return Get ("Hint/HINTLINE_398");}}
			public static string HINTLINE_399{ get{ return Get ("Hint/HINTLINE_399");}}
			/// <summary>
			/// The single-digit HINTLINE_4 sits between HINTLINE_399 and HINTLINE_40, because "4"
			/// is a prefix of "40" and a shorter prefix sorts first. The single digits 4 to 9 are
			/// all placed this way, and 1, 2 and 3 are not declared.
			/// </summary>
			public static string HINTLINE_4{ get{ return Get ("Hint/HINTLINE_4");}}
			public static string HINTLINE_40{ get{ return Get ("Hint/HINTLINE_40");}}
			public static string HINTLINE_400{ get{ return Get ("Hint/HINTLINE_400");}}
			/// <summary>
			/// HINTLINE_401 is the highest number declared in this class. Get("Hint/HINTLINE_402")
			/// would build a key that no property here names.
			/// </summary>
			public static string HINTLINE_401{ get{ return Get ("Hint/HINTLINE_401");}}
			public static string HINTLINE_41{ get{ return Get ("Hint/HINTLINE_41");}}
			public static string HINTLINE_42{ get{ return Get ("Hint/HINTLINE_42");}}
			public static string HINTLINE_43{ get{ return Get ("Hint/HINTLINE_43");}}
			public static string HINTLINE_44{ get{ return Get ("Hint/HINTLINE_44");}}
			public static string HINTLINE_45{ get{ return Get ("Hint/HINTLINE_45");}}
			public static string HINTLINE_46{ get{ return Get ("Hint/HINTLINE_46");}}
			public static string HINTLINE_47{ get{ return Get ("Hint/HINTLINE_47");}}
			public static string HINTLINE_48{ get{ return Get ("Hint/HINTLINE_48");}}
			public static string HINTLINE_49{ get{ return Get ("Hint/HINTLINE_49");}}
			public static string HINTLINE_5{ get{ return Get ("Hint/HINTLINE_5");}}
			public static string HINTLINE_50{ get{ return Get ("Hint/HINTLINE_50");}}
			public static string HINTLINE_51{ get{ return Get ("Hint/HINTLINE_51");}}
			public static string HINTLINE_52{ get{ return Get ("Hint/HINTLINE_52");}}
			public static string HINTLINE_53{ get{ return Get ("Hint/HINTLINE_53");}}
			public static string HINTLINE_54{ get{ return Get ("Hint/HINTLINE_54");}}
			public static string HINTLINE_55{ get{ return Get ("Hint/HINTLINE_55");}}
			public static string HINTLINE_56{ get{ return Get ("Hint/HINTLINE_56");}}
			public static string HINTLINE_57{ get{ return Get ("Hint/HINTLINE_57");}}
			public static string HINTLINE_58{ get{ return Get ("Hint/HINTLINE_58");}}
			public static string HINTLINE_59{ get{ return Get ("Hint/HINTLINE_59");}}
			public static string HINTLINE_6{ get{ return Get ("Hint/HINTLINE_6");}}
			public static string HINTLINE_60{ get{ return Get ("Hint/HINTLINE_60");}}
			public static string HINTLINE_61{ get{ return Get ("Hint/HINTLINE_61");}}
			public static string HINTLINE_62{ get{ return Get ("Hint/HINTLINE_62");}}
			public static string HINTLINE_63{ get{ return Get ("Hint/HINTLINE_63");}}
			public static string HINTLINE_64{ get{ return Get ("Hint/HINTLINE_64");}}
			public static string HINTLINE_65{ get{ return Get ("Hint/HINTLINE_65");}}
			public static string HINTLINE_66{ get{ return Get ("Hint/HINTLINE_66");}}
			public static string HINTLINE_67{ get{ return Get ("Hint/HINTLINE_67");}}
			public static string HINTLINE_68{ get{ return Get ("Hint/HINTLINE_68");}}
			public static string HINTLINE_69{ get{ return Get ("Hint/HINTLINE_69");}}
			public static string HINTLINE_7{ get{ return Get ("Hint/HINTLINE_7");}}
			public static string HINTLINE_70{ get{ return Get ("Hint/HINTLINE_70");}}
			public static string HINTLINE_71{ get{ return Get ("Hint/HINTLINE_71");}}
			public static string HINTLINE_72{ get{ return Get ("Hint/HINTLINE_72");}}
			public static string HINTLINE_73{ get{ return Get ("Hint/HINTLINE_73");}}
			public static string HINTLINE_74{ get{ return Get ("Hint/HINTLINE_74");}}
			public static string HINTLINE_75{ get{ return Get ("Hint/HINTLINE_75");}}
			public static string HINTLINE_76{ get{ return Get ("Hint/HINTLINE_76");}}
			public static string HINTLINE_77{ get{ return Get ("Hint/HINTLINE_77");}}
			public static string HINTLINE_78{ get{ return Get ("Hint/HINTLINE_78");}}
			public static string HINTLINE_79{ get{ return Get ("Hint/HINTLINE_79");}}
			public static string HINTLINE_8{ get{ return Get ("Hint/HINTLINE_8");}}
			public static string HINTLINE_80{ get{ return Get ("Hint/HINTLINE_80");}}
			public static string HINTLINE_81{ get{ return Get ("Hint/HINTLINE_81");}}
			public static string HINTLINE_82{ get{ return Get ("Hint/HINTLINE_82");}}
			public static string HINTLINE_83{ get{ return Get ("Hint/HINTLINE_83");}}
			public static string HINTLINE_84{ get{ return Get ("Hint/HINTLINE_84");}}
			public static string HINTLINE_85{ get{ return Get ("Hint/HINTLINE_85");}}
			public static string HINTLINE_86{ get{ return Get ("Hint/HINTLINE_86");}}
			public static string HINTLINE_87{ get{ return Get ("Hint/HINTLINE_87");}}
			/// <summary>
			/// HINTLINE_88 and HINTLINE_89 are not declared, which is why HINTLINE_87 is followed
			/// directly by HINTLINE_9. HINTLINE_9 in turn comes before HINTLINE_90 as the shorter
			/// prefix.
			/// </summary>
			public static string HINTLINE_9{ get{ return Get ("Hint/HINTLINE_9");}}
			public static string HINTLINE_90{ get{ return Get ("Hint/HINTLINE_90");}}
			public static string HINTLINE_91{ get{ return Get ("Hint/HINTLINE_91");}}
			public static string HINTLINE_92{ get{ return Get ("Hint/HINTLINE_92");}}
			public static string HINTLINE_93{ get{ return Get ("Hint/HINTLINE_93");}}
			public static string HINTLINE_94{ get{ return Get ("Hint/HINTLINE_94");}}
			public static string HINTLINE_95{ get{ return Get ("Hint/HINTLINE_95");}}
			public static string HINTLINE_96{ get{ return Get ("Hint/HINTLINE_96");}}
			public static string HINTLINE_97{ get{ return Get ("Hint/HINTLINE_97");}}
			public static string HINTLINE_98{ get{ return Get ("Hint/HINTLINE_98");}}
			public static string HINTLINE_99{ get{ return Get ("Hint/HINTLINE_99");}}
			/// <summary>
			/// The only name in Hint that does not follow the HINTLINE_ pattern. Its key is
			/// "Hint/LANGUAGES", a different term from Sheet1.LANGUAGES with key
			/// "Sheet1/LANGUAGES", so the two may return different text. Because both properties
			/// share a name, code must name the class to choose the key.
			/// </summary>
			public static string LANGUAGES{ get{ return Get ("Hint/LANGUAGES");}}
		}


		/// <summary>
		/// Keys here are "Sheet1/" followed by the property name, written in uppercase with
		/// underscores. A name shared with another nested class, such as LANGUAGES, does not clash,
		/// because each class is its own scope and the key prefixes differ. The same case-blind
		/// alphabetical order applies, with the underscore sorting ahead of letters: GEAR_ERROR
		/// comes before GEARBOX_LOCKED.
		/// </summary>
		public static class Sheet1
		{
			/// <summary>
			/// Trace: Sheet1.AIRLOCK_CLOSED calls Get("Sheet1/AIRLOCK_CLOSED"), which calls
			/// Get("Sheet1/AIRLOCK_CLOSED", false, 0), which passes those three values to
			/// GetTermTranslation. Every property in this class takes the same path.
			/// </summary>
			public static string AIRLOCK_CLOSED{ get{ return Get ("Sheet1/AIRLOCK_CLOSED");}}
			public static string ALREADY_DOCKED{ get{ return Get ("Sheet1/ALREADY_DOCKED");}}
			public static string ALREADY_HAVE_VALVE{ get{ return Get ("Sheet1/ALREADY_HAVE_VALVE");}}
			/// <summary>
			/// BALANCE_PRESS_JETPACK_NOT_COMPLETE comes before BALANCE_PRESS_NO_JETPACK because J
			/// sorts before N. The two are separate keys, and the caller decides which one applies.
			/// </summary>
			public static string BALANCE_PRESS_JETPACK_NOT_COMPLETE{ get{ return Get ("Sheet1/BALANCE_PRESS_JETPACK_NOT_COMPLETE");}}
			public static string BALANCE_PRESS_NO_JETPACK{ get{ return Get ("Sheet1/BALANCE_PRESS_NO_JETPACK");}}
			public static string BIPAP_CLUE{ get{ return Get ("Sheet1/BIPAP_CLUE");}}
			public static string BLANKET_NO_RIBS{ get{ return Get ("Sheet1/BLANKET_NO_RIBS");}}
			public static string BOX_FOOD_SUPPLIES{ get{ return Get ("Sheet1/BOX_FOOD_SUPPLIES");}}
			public static string BOX_SPARE_CABLES{ get{ return Get ("Sheet1/BOX_SPARE_CABLES");}}
			public static string BOX_SPARE_SOLAR{ get{ return Get ("Sheet1/BOX_SPARE_SOLAR");}}
			public static string BROKEN_ACTUATOR{ get{ return Get ("Sheet1/BROKEN_ACTUATOR");}}
			public static string BROKEN_SOLAR_PANEL{ get{ return Get ("Sheet1/BROKEN_SOLAR_PANEL");}}
			public static string BUTLER_DEVICE_INFO{ get{ return Get ("Sheet1/BUTLER_DEVICE_INFO");}}
			/// <summary>
			/// BUYHINT_1 to BUYHINT_6 are numbered terms, followed by four with word suffixes: BUY,
			/// FREE, FRIENDS and TITLE. Digits sort before letters, which is why the numbered terms
			/// come first.
			/// </summary>
			public static string BUYHINT_1{ get{ return Get ("Sheet1/BUYHINT_1");}}
			public static string BUYHINT_2{ get{ return Get ("Sheet1/BUYHINT_2");}}
			public static string BUYHINT_3{ get{ return Get ("Sheet1/BUYHINT_3");}}
			public static string BUYHINT_4{ get{ return Get ("Sheet1/BUYHINT_4");}}
			public static string BUYHINT_5{ get{ return Get ("Sheet1/BUYHINT_5");}}
			public static string BUYHINT_6{ get{ return Get ("Sheet1/BUYHINT_6");}}
			public static string BUYHINT_BUY{ get{ return Get ("Sheet1/BUYHINT_BUY");}}
			public static string BUYHINT_FREE{ get{ return Get ("Sheet1/BUYHINT_FREE");}}
			public static string BUYHINT_FRIENDS{ get{ return Get ("Sheet1/BUYHINT_FRIENDS");}}
			public static string BUYHINT_TITLE{ get{ return Get ("Sheet1/BUYHINT_TITLE");}}
			/// <summary>
			/// CANNOT_LEAVE_COMM comes before CANNOT_LEAVEL_SICKBAY because, with case ignored, the
			/// underscore after LEAVE sorts ahead of the letter L. The keys differ from that
			/// character on.
			/// </summary>
			public static string CANNOT_LEAVE_COMM{ get{ return Get ("Sheet1/CANNOT_LEAVE_COMM");}}
			public static string CANNOT_LEAVEL_SICKBAY{ get{ return Get ("Sheet1/CANNOT_LEAVEL_SICKBAY");}}
			public static string CANT_GO_CORRIDOR_05{ get{ return Get ("Sheet1/CANT_GO_CORRIDOR_05");}}
			public static string CANT_GO_TELL_JAKE{ get{ return Get ("Sheet1/CANT_GO_TELL_JAKE");}}
			public static string CEILING_NEED_WRENCH{ get{ return Get ("Sheet1/CEILING_NEED_WRENCH");}}
			public static string CHANGE_LANGUAGE{ get{ return Get ("Sheet1/CHANGE_LANGUAGE");}}
			/// <summary>
			/// CHAPTER_COMPLETE_DESC and CHAPTER_COMPLETE_TITLE are two lookups. Reading both makes
			/// two calls to GetTermTranslation, one for each key.
			/// </summary>
			public static string CHAPTER_COMPLETE_DESC{ get{ return Get ("Sheet1/CHAPTER_COMPLETE_DESC");}}
			public static string CHAPTER_COMPLETE_TITLE{ get{ return Get ("Sheet1/CHAPTER_COMPLETE_TITLE");}}
			public static string CHEMICAL_MIXER{ get{ return Get ("Sheet1/CHEMICAL_MIXER");}}
			public static string CLAMP_NO_TANK{ get{ return Get ("Sheet1/CLAMP_NO_TANK");}}
			public static string CLOSET_STUCK{ get{ return Get ("Sheet1/CLOSET_STUCK");}}
			public static string COMMAND_DOOR_LOCKED{ get{ return Get ("Sheet1/COMMAND_DOOR_LOCKED");}}
			public static string CONTROLS_LOCKED{ get{ return Get ("Sheet1/CONTROLS_LOCKED");}}
			public static string CORRIDOR_DONT_GO{ get{ return Get ("Sheet1/CORRIDOR_DONT_GO");}}
			public static string CREDITS_CONGRATULATIONS{ get{ return Get ("Sheet1/CREDITS_CONGRATULATIONS");}}
			public static string CREDITS_MAIN{ get{ return Get ("Sheet1/CREDITS_MAIN");}}
			/// <summary>
			/// Three CREW_DOOR terms that differ only in their suffix. The caller picks which one
			/// to read, since nothing in this class chooses among them.
			/// </summary>
			public static string CREW_DOOR_LOCKED_HAS_SUIT{ get{ return Get ("Sheet1/CREW_DOOR_LOCKED_HAS_SUIT");}}
			public static string CREW_DOOR_LOCKED_NO_SUIT{ get{ return Get ("Sheet1/CREW_DOOR_LOCKED_NO_SUIT");}}
			public static string CREW_DOOR_UNLOCKED_NO_SPACESUIT{ get{ return Get ("Sheet1/CREW_DOOR_UNLOCKED_NO_SPACESUIT");}}
			public static string DAMAGED_SOLAR_PANEL{ get{ return Get ("Sheet1/DAMAGED_SOLAR_PANEL");}}
			public static string DECOMPRESSED_ROOM{ get{ return Get ("Sheet1/DECOMPRESSED_ROOM");}}
			/// <summary>
			/// DIAGNOSTIC_BROKEN_RIBS, DIAGNOSTIC_HYPERCARBIA and DIAGNOSTIC_HYPOTHERMIA are
			/// separate keys, with no shared lookup or parameter. HYPERCARBIA sorts before
			/// HYPOTHERMIA because E sorts before O.
			/// </summary>
			public static string DIAGNOSTIC_BROKEN_RIBS{ get{ return Get ("Sheet1/DIAGNOSTIC_BROKEN_RIBS");}}
			public static string DIAGNOSTIC_HYPERCARBIA{ get{ return Get ("Sheet1/DIAGNOSTIC_HYPERCARBIA");}}
			public static string DIAGNOSTIC_HYPOTHERMIA{ get{ return Get ("Sheet1/DIAGNOSTIC_HYPOTHERMIA");}}
			public static string DROID_INCOMPLETE{ get{ return Get ("Sheet1/DROID_INCOMPLETE");}}
			public static string ENGINE_DOOR_PANEL_NOT_FIXED{ get{ return Get ("Sheet1/ENGINE_DOOR_PANEL_NOT_FIXED");}}
			public static string ENGINE_LEAK{ get{ return Get ("Sheet1/ENGINE_LEAK");}}
			/// <summary>
			/// The EVA_SUIT terms are ordered by the word after EVA_SUIT_: AIRLOCK, INFO, WITH.
			/// EXIT_NO_EVA follows them because V sorts before X.
			/// </summary>
			public static string EVA_SUIT_AIRLOCK_2_NO_DIAGNOSTIC{ get{ return Get ("Sheet1/EVA_SUIT_AIRLOCK_2_NO_DIAGNOSTIC");}}
			public static string EVA_SUIT_INFO{ get{ return Get ("Sheet1/EVA_SUIT_INFO");}}
			public static string EVA_SUIT_WITH_TETHER{ get{ return Get ("Sheet1/EVA_SUIT_WITH_TETHER");}}
			public static string EXIT_NO_EVA{ get{ return Get ("Sheet1/EXIT_NO_EVA");}}
			public static string EXIT_WITHOUT_SOLAR_DIAGNOSTIC{ get{ return Get ("Sheet1/EXIT_WITHOUT_SOLAR_DIAGNOSTIC");}}
			public static string FAN_GRATE_STUCK{ get{ return Get ("Sheet1/FAN_GRATE_STUCK");}}
			public static string FAN_NO_PROBLEM{ get{ return Get ("Sheet1/FAN_NO_PROBLEM");}}
			public static string FAN_PROBLEM{ get{ return Get ("Sheet1/FAN_PROBLEM");}}
			public static string FAN_WIRES{ get{ return Get ("Sheet1/FAN_WIRES");}}
			public static string FAULTY_WIRE{ get{ return Get ("Sheet1/FAULTY_WIRE");}}
			public static string FILTER_DIRTY{ get{ return Get ("Sheet1/FILTER_DIRTY");}}
			public static string FIX_PRINTER{ get{ return Get ("Sheet1/FIX_PRINTER");}}
			public static string FIX_PRINTER_SETTINGS{ get{ return Get ("Sheet1/FIX_PRINTER_SETTINGS");}}
			public static string FOUR_SOLAR_PANELS{ get{ return Get ("Sheet1/FOUR_SOLAR_PANELS");}}
			/// <summary>
			/// FRIEND_BONUS_DESC and FRIEND_BONUS_DESC_2 are separate terms. The _2 belongs to the
			/// key and is not a parameter, and there is no FRIEND_BONUS_DESC_1 to read.
			/// </summary>
			public static string FRIEND_BONUS{ get{ return Get ("Sheet1/FRIEND_BONUS");}}
			public static string FRIEND_BONUS_DESC{ get{ return Get ("Sheet1/FRIEND_BONUS_DESC");}}
			public static string FRIEND_BONUS_DESC_2{ get{ return Get ("Sheet1/FRIEND_BONUS_DESC_2");}}
			public static string FRIEND_BONUS_TITLE{ get{ return Get ("Sheet1/FRIEND_BONUS_TITLE");}}
			public static string FUEL_TANK_CLAMP_INFO{ get{ return Get ("Sheet1/FUEL_TANK_CLAMP_INFO");}}
			public static string FUEL_TANK_LOCKED{ get{ return Get ("Sheet1/FUEL_TANK_LOCKED");}}
			public static string FUSE_BROKEN{ get{ return Get ("Sheet1/FUSE_BROKEN");}}
			public static string GEAR_ERROR{ get{ return Get ("Sheet1/GEAR_ERROR");}}
			public static string GEARBOX_LOCKED{ get{ return Get ("Sheet1/GEARBOX_LOCKED");}}
			public static string GEARS_LASER{ get{ return Get ("Sheet1/GEARS_LASER");}}
			public static string GENERIC_LOCKED{ get{ return Get ("Sheet1/GENERIC_LOCKED");}}
			public static string HANGAR_DOOR{ get{ return Get ("Sheet1/HANGAR_DOOR");}}
			public static string HANGAR_NOT_UNLOCKED{ get{ return Get ("Sheet1/HANGAR_NOT_UNLOCKED");}}
			public static string HAZERDOUS_MATERIALS{ get{ return Get ("Sheet1/HAZERDOUS_MATERIALS");}}
			public static string HOSE_NO_VALVE{ get{ return Get ("Sheet1/HOSE_NO_VALVE");}}
			/// <summary>
			/// Get takes only the key and the two RTL settings, so no values are inserted into the
			/// text here. A caller that needs a number in the displayed string must add it to the
			/// returned string itself.
			/// </summary>
			public static string HOURS_AGO{ get{ return Get ("Sheet1/HOURS_AGO");}}
			public static string HYPERCARBIA_FIXED{ get{ return Get ("Sheet1/HYPERCARBIA_FIXED");}}
			public static string INSTRUCTIONS_COOLANT{ get{ return Get ("Sheet1/INSTRUCTIONS_COOLANT");}}
			public static string INSTRUCTIONS_FERTILIZER{ get{ return Get ("Sheet1/INSTRUCTIONS_FERTILIZER");}}
			public static string INSTRUCTIONS_FUEL{ get{ return Get ("Sheet1/INSTRUCTIONS_FUEL");}}
			/// <summary>
			/// The ITEM_ block holds 56 properties, from ITEM_ACTUATOR to ITEM_WRENCH_10, each with
			/// its own key. They run in the same alphabetical order as the rest of the class, so a
			/// new ITEM_ term goes where its name sorts, not at the end of the block.
			/// </summary>
			public static string ITEM_ACTUATOR{ get{ return Get ("Sheet1/ITEM_ACTUATOR");}}
			public static string ITEM_AIR_DROID{ get{ return Get ("Sheet1/ITEM_AIR_DROID");}}
			public static string ITEM_ALCOHOL_WIPE{ get{ return Get ("Sheet1/ITEM_ALCOHOL_WIPE");}}
			public static string ITEM_BATTERIES{ get{ return Get ("Sheet1/ITEM_BATTERIES");}}
			/// <summary>
			/// ITEM_BATTERIES and ITEM_BATTERY are two distinct keys, as are ITEM_EMPTY_AIR_TANK
			/// and ITEM_EMPTY_TANK. Reading one in place of the other still compiles and returns
			/// text, so the mix-up shows only in what is displayed.
			/// </summary>
			public static string ITEM_BATTERY{ get{ return Get ("Sheet1/ITEM_BATTERY");}}
			public static string ITEM_BLANKET{ get{ return Get ("Sheet1/ITEM_BLANKET");}}
			public static string ITEM_BOOTS{ get{ return Get ("Sheet1/ITEM_BOOTS");}}
			public static string ITEM_CALIPER{ get{ return Get ("Sheet1/ITEM_CALIPER");}}
			public static string ITEM_CLAMP{ get{ return Get ("Sheet1/ITEM_CLAMP");}}
			public static string ITEM_COMPLETE_SPACESUIT{ get{ return Get ("Sheet1/ITEM_COMPLETE_SPACESUIT");}}
			public static string ITEM_DIAGNOSTIC{ get{ return Get ("Sheet1/ITEM_DIAGNOSTIC");}}
			public static string ITEM_DUCT_TAPE{ get{ return Get ("Sheet1/ITEM_DUCT_TAPE");}}
			public static string ITEM_ELECTRICAL_TAPE{ get{ return Get ("Sheet1/ITEM_ELECTRICAL_TAPE");}}
			public static string ITEM_EMPTY_AIR_TANK{ get{ return Get ("Sheet1/ITEM_EMPTY_AIR_TANK");}}
			public static string ITEM_EMPTY_TANK{ get{ return Get ("Sheet1/ITEM_EMPTY_TANK");}}
			public static string ITEM_FILTER{ get{ return Get ("Sheet1/ITEM_FILTER");}}
			public static string ITEM_FULL_AIR_TANK{ get{ return Get ("Sheet1/ITEM_FULL_AIR_TANK");}}
			public static string ITEM_FULL_TANK{ get{ return Get ("Sheet1/ITEM_FULL_TANK");}}
			public static string ITEM_FUSE{ get{ return Get ("Sheet1/ITEM_FUSE");}}
			public static string ITEM_GEAR_KEY{ get{ return Get ("Sheet1/ITEM_GEAR_KEY");}}
			public static string ITEM_GEARS{ get{ return Get ("Sheet1/ITEM_GEARS");}}
			public static string ITEM_GLOVES{ get{ return Get ("Sheet1/ITEM_GLOVES");}}
			public static string ITEM_GOGGLES{ get{ return Get ("Sheet1/ITEM_GOGGLES");}}
			public static string ITEM_GREASE{ get{ return Get ("Sheet1/ITEM_GREASE");}}
			public static string ITEM_HAMMER{ get{ return Get ("Sheet1/ITEM_HAMMER");}}
			public static string ITEM_HEXKEY{ get{ return Get ("Sheet1/ITEM_HEXKEY");}}
			public static string ITEM_HOSE{ get{ return Get ("Sheet1/ITEM_HOSE");}}
			public static string ITEM_JETPACK{ get{ return Get ("Sheet1/ITEM_JETPACK");}}
			public static string ITEM_JETPACK_UPGRADE{ get{ return Get ("Sheet1/ITEM_JETPACK_UPGRADE");}}
			/// <summary>
			/// ITEM_KEYCARD and ITEM_KEYCARD_CREW are separate terms. The shorter name sorts first
			/// because it is a prefix of the longer one.
			/// </summary>
			public static string ITEM_KEYCARD{ get{ return Get ("Sheet1/ITEM_KEYCARD");}}
			public static string ITEM_KEYCARD_CREW{ get{ return Get ("Sheet1/ITEM_KEYCARD_CREW");}}
			public static string ITEM_LEVER{ get{ return Get ("Sheet1/ITEM_LEVER");}}
			public static string ITEM_MANUAL_PAGE{ get{ return Get ("Sheet1/ITEM_MANUAL_PAGE");}}
			public static string ITEM_PINCER{ get{ return Get ("Sheet1/ITEM_PINCER");}}
			public static string ITEM_PRINTER_MATERIAL{ get{ return Get ("Sheet1/ITEM_PRINTER_MATERIAL");}}
			public static string ITEM_PROBE{ get{ return Get ("Sheet1/ITEM_PROBE");}}
			public static string ITEM_SCANNER{ get{ return Get ("Sheet1/ITEM_SCANNER");}}
			public static string ITEM_SCISSOR{ get{ return Get ("Sheet1/ITEM_SCISSOR");}}
			/// <summary>
			/// ITEM_SCISSOR_10 sorts directly after ITEM_SCISSOR because the shorter name is a
			/// prefix of the longer one; ITEM_WRENCH and ITEM_WRENCH_10 are ordered the same way.
			/// The _10 is part of the key and not a count passed to Get.
			/// </summary>
			public static string ITEM_SCISSOR_10{ get{ return Get ("Sheet1/ITEM_SCISSOR_10");}}
			public static string ITEM_SCREWDRIVER{ get{ return Get ("Sheet1/ITEM_SCREWDRIVER");}}
			public static string ITEM_SEALANT{ get{ return Get ("Sheet1/ITEM_SEALANT");}}
			public static string ITEM_SOLAR_PANEL{ get{ return Get ("Sheet1/ITEM_SOLAR_PANEL");}}
			public static string ITEM_SPRAY{ get{ return Get ("Sheet1/ITEM_SPRAY");}}
			public static string ITEM_STAR_WRENCH{ get{ return Get ("Sheet1/ITEM_STAR_WRENCH");}}
			public static string ITEM_TANK_KEY{ get{ return Get ("Sheet1/ITEM_TANK_KEY");}}
			public static string ITEM_TAPE{ get{ return Get ("Sheet1/ITEM_TAPE");}}
			public static string ITEM_TEMP_ATTACHMENT{ get{ return Get ("Sheet1/ITEM_TEMP_ATTACHMENT");}}
			public static string ITEM_TETHER{ get{ return Get ("Sheet1/ITEM_TETHER");}}
			public static string ITEM_TORCH{ get{ return Get ("Sheet1/ITEM_TORCH");}}
			public static string ITEM_TOWEL{ get{ return Get ("Sheet1/ITEM_TOWEL");}}
			public static string ITEM_VALVE{ get{ return Get ("Sheet1/ITEM_VALVE");}}
			public static string ITEM_WET_TOWEL{ get{ return Get ("Sheet1/ITEM_WET_TOWEL");}}
			public static string ITEM_WIRE{ get{ return Get ("Sheet1/ITEM_WIRE");}}
			public static string ITEM_WIRE_CUTTER{ get{ return Get ("Sheet1/ITEM_WIRE_CUTTER");}}
			public static string ITEM_WRENCH{ get{ return Get ("Sheet1/ITEM_WRENCH");}}
			public static string ITEM_WRENCH_10{ get{ return Get ("Sheet1/ITEM_WRENCH_10");}}
			/// <summary>
			/// Nine JETPACK_ terms. JETPACK_COMPLETE_NO_EVA comes before
			/// JETPACK_COMPLETE_NOT_BALANCED because, with case ignored, the underscore after NO
			/// sorts before T.
			/// </summary>
			public static string JETPACK_AIRLOCK_2{ get{ return Get ("Sheet1/JETPACK_AIRLOCK_2");}}
			public static string JETPACK_COMPLETE_BUTLER{ get{ return Get ("Sheet1/JETPACK_COMPLETE_BUTLER");}}
			public static string JETPACK_COMPLETE_EXCEPT_HOSE{ get{ return Get ("Sheet1/JETPACK_COMPLETE_EXCEPT_HOSE");}}
			public static string JETPACK_COMPLETE_NO_EVA{ get{ return Get ("Sheet1/JETPACK_COMPLETE_NO_EVA");}}
			public static string JETPACK_COMPLETE_NOT_BALANCED{ get{ return Get ("Sheet1/JETPACK_COMPLETE_NOT_BALANCED");}}
			public static string JETPACK_INSPECTION{ get{ return Get ("Sheet1/JETPACK_INSPECTION");}}
			public static string JETPACK_NOT_UPGRADED{ get{ return Get ("Sheet1/JETPACK_NOT_UPGRADED");}}
			public static string JETPACK_UPGRADED{ get{ return Get ("Sheet1/JETPACK_UPGRADED");}}
			public static string JETPACK_WORKSPACE{ get{ return Get ("Sheet1/JETPACK_WORKSPACE");}}
			public static string KEYCARD_READER{ get{ return Get ("Sheet1/KEYCARD_READER");}}
			/// <summary>
			/// A separate term from Hint.LANGUAGES. In code that refers to both, writing
			/// ScriptLocalization.Sheet1.LANGUAGES or ScriptLocalization.Hint.LANGUAGES is what
			/// decides which key is looked up.
			/// </summary>
			public static string LANGUAGES{ get{ return Get ("Sheet1/LANGUAGES");}}
			public static string LASER_NOT_CRACK{ get{ return Get ("Sheet1/LASER_NOT_CRACK");}}
			public static string LASER_ON_INSIDE{ get{ return Get ("Sheet1/LASER_ON_INSIDE");}}
			public static string LEAKY_BATTERY{ get{ return Get ("Sheet1/LEAKY_BATTERY");}}
			public static string LEAVE_REVIEW_DESC{ get{ return Get ("Sheet1/LEAVE_REVIEW_DESC");}}
			public static string LEAVE_REVIEW_TITLE{ get{ return Get ("Sheet1/LEAVE_REVIEW_TITLE");}}
			public static string LENS_DIRTY{ get{ return Get ("Sheet1/LENS_DIRTY");}}
			public static string LIKE_BUTTON{ get{ return Get ("Sheet1/LIKE_BUTTON");}}
			public static string MASK_HELMET_STILL_ON{ get{ return Get ("Sheet1/MASK_HELMET_STILL_ON");}}
			/// <summary>
			/// MENU_TURN_MUSIC_OFF, MENU_TURN_MUSIC_ON, MENU_TURN_SOUND_OFF and MENU_TURN_SOUND_ON
			/// are four separate keys. No property takes a flag, so a toggle must read the one that
			/// matches its current state.
			/// </summary>
			public static string MENU_HINT{ get{ return Get ("Sheet1/MENU_HINT");}}
			public static string MENU_MENU_TITLE{ get{ return Get ("Sheet1/MENU_MENU_TITLE");}}
			public static string MENU_QUIT_LEVEL{ get{ return Get ("Sheet1/MENU_QUIT_LEVEL");}}
			public static string MENU_TURN_MUSIC_OFF{ get{ return Get ("Sheet1/MENU_TURN_MUSIC_OFF");}}
			public static string MENU_TURN_MUSIC_ON{ get{ return Get ("Sheet1/MENU_TURN_MUSIC_ON");}}
			public static string MENU_TURN_SOUND_OFF{ get{ return Get ("Sheet1/MENU_TURN_SOUND_OFF");}}
			public static string MENU_TURN_SOUND_ON{ get{ return Get ("Sheet1/MENU_TURN_SOUND_ON");}}
			public static string MISSING_MANUALS{ get{ return Get ("Sheet1/MISSING_MANUALS");}}
			public static string NEED_MORE_GEARS{ get{ return Get ("Sheet1/NEED_MORE_GEARS");}}
			public static string NEED_SEALANT{ get{ return Get ("Sheet1/NEED_SEALANT");}}
			public static string NO_ARM_ATTACHMENT{ get{ return Get ("Sheet1/NO_ARM_ATTACHMENT");}}
			public static string NO_ARM_BUTTON{ get{ return Get ("Sheet1/NO_ARM_BUTTON");}}
			public static string NO_DIAGNOSTIC{ get{ return Get ("Sheet1/NO_DIAGNOSTIC");}}
			public static string NO_PRINTER_MATERIAL{ get{ return Get ("Sheet1/NO_PRINTER_MATERIAL");}}
			public static string NO_PROBE_SCREWDRIVER{ get{ return Get ("Sheet1/NO_PROBE_SCREWDRIVER");}}
			public static string NO_ROBOT_ARM{ get{ return Get ("Sheet1/NO_ROBOT_ARM");}}
			/// <summary>
			/// O2_CONTROLS_INFO and the other O2_ terms come before OUT_AIRLOCK because the digit 2
			/// sorts before the letter U.
			/// </summary>
			public static string O2_CONTROLS_INFO{ get{ return Get ("Sheet1/O2_CONTROLS_INFO");}}
			public static string O2_HOSE_NO_TANK{ get{ return Get ("Sheet1/O2_HOSE_NO_TANK");}}
			public static string O2_TANK_NO_HOSE_TRIED_TANK{ get{ return Get ("Sheet1/O2_TANK_NO_HOSE_TRIED_TANK");}}
			public static string O2_TANK_TAPPED{ get{ return Get ("Sheet1/O2_TANK_TAPPED");}}
			public static string OUT_AIRLOCK{ get{ return Get ("Sheet1/OUT_AIRLOCK");}}
			public static string PANEL_LOCKED{ get{ return Get ("Sheet1/PANEL_LOCKED");}}
			public static string PANEL_NEED_HEXKEY{ get{ return Get ("Sheet1/PANEL_NEED_HEXKEY");}}
			public static string PARACHUTE_DOOR_CLOSED{ get{ return Get ("Sheet1/PARACHUTE_DOOR_CLOSED");}}
			public static string PARACHUTE_FIXED{ get{ return Get ("Sheet1/PARACHUTE_FIXED");}}
			public static string PARACHUTE_KNOTTED{ get{ return Get ("Sheet1/PARACHUTE_KNOTTED");}}
			public static string PLUNGER_INEFFECTIVE{ get{ return Get ("Sheet1/PLUNGER_INEFFECTIVE");}}
			public static string POWER_FIXED{ get{ return Get ("Sheet1/POWER_FIXED");}}
			public static string PRESENT_TIME{ get{ return Get ("Sheet1/PRESENT_TIME");}}
			public static string PRINTER_MATERIAL_DOOR_INFO{ get{ return Get ("Sheet1/PRINTER_MATERIAL_DOOR_INFO");}}
			public static string PRINTER_MATERIAL_KEY{ get{ return Get ("Sheet1/PRINTER_MATERIAL_KEY");}}
			public static string PRINTER_MATERIAL_SELECT_VALVE{ get{ return Get ("Sheet1/PRINTER_MATERIAL_SELECT_VALVE");}}
			public static string PRINTER_OUTPUT_DOOR_STUCK{ get{ return Get ("Sheet1/PRINTER_OUTPUT_DOOR_STUCK");}}
			public static string PROBE_FLEW_AWAY{ get{ return Get ("Sheet1/PROBE_FLEW_AWAY");}}
			/// <summary>
			/// PUZZLE_BACK, PUZZLE_RESET and PUZZLE_SKIP are three keys with a shared prefix, each
			/// looked up on its own.
			/// </summary>
			public static string PUZZLE_BACK{ get{ return Get ("Sheet1/PUZZLE_BACK");}}
			public static string PUZZLE_RESET{ get{ return Get ("Sheet1/PUZZLE_RESET");}}
			public static string PUZZLE_SKIP{ get{ return Get ("Sheet1/PUZZLE_SKIP");}}
			public static string QUIT_CONFIRMATION{ get{ return Get ("Sheet1/QUIT_CONFIRMATION");}}
			public static string QUIT_GAME{ get{ return Get ("Sheet1/QUIT_GAME");}}
			public static string READY_TO_OPEN{ get{ return Get ("Sheet1/READY_TO_OPEN");}}
			public static string REVEAL_HINT{ get{ return Get ("Sheet1/REVEAL_HINT");}}
			public static string REVIEW_BUTTON{ get{ return Get ("Sheet1/REVIEW_BUTTON");}}
			public static string RIBS_TAPED_NO_BLANKET{ get{ return Get ("Sheet1/RIBS_TAPED_NO_BLANKET");}}
			public static string ROBOT_ARM_LENS_DIRTY{ get{ return Get ("Sheet1/ROBOT_ARM_LENS_DIRTY");}}
			public static string ROBOT_ARM_NOT_REWIRED{ get{ return Get ("Sheet1/ROBOT_ARM_NOT_REWIRED");}}
			public static string ROBOTIC_ARM_STUCK{ get{ return Get ("Sheet1/ROBOTIC_ARM_STUCK");}}
			public static string SAFETY_CHEMICAL_SPILL{ get{ return Get ("Sheet1/SAFETY_CHEMICAL_SPILL");}}
			public static string SAFETY_FIRE{ get{ return Get ("Sheet1/SAFETY_FIRE");}}
			public static string SAFETY_NO_OXYGEN{ get{ return Get ("Sheet1/SAFETY_NO_OXYGEN");}}
			public static string SAFETY_TOXIC_GAS{ get{ return Get ("Sheet1/SAFETY_TOXIC_GAS");}}
			public static string SAVING{ get{ return Get ("Sheet1/SAVING");}}
			/// <summary>
			/// Nine terms numbered 1 to 9. With one digit each, character order and number order
			/// agree here, unlike TUTORIAL_ below. A chapter number n from 1 to 9 gives the key
			/// "Sheet1/SELECT_ACT_CHAPTER_" + n, the same call these properties make; n = 0 or n =
			/// 10 gives a key no property here declares.
			/// </summary>
			public static string SELECT_ACT_CHAPTER_1{ get{ return Get ("Sheet1/SELECT_ACT_CHAPTER_1");}}
			public static string SELECT_ACT_CHAPTER_2{ get{ return Get ("Sheet1/SELECT_ACT_CHAPTER_2");}}
			public static string SELECT_ACT_CHAPTER_3{ get{ return Get ("Sheet1/SELECT_ACT_CHAPTER_3");}}
			public static string SELECT_ACT_CHAPTER_4{ get{ return Get ("Sheet1/SELECT_ACT_CHAPTER_4");}}
			public static string SELECT_ACT_CHAPTER_5{ get{ return Get ("Sheet1/SELECT_ACT_CHAPTER_5");}}
			public static string SELECT_ACT_CHAPTER_6{ get{ return Get ("Sheet1/SELECT_ACT_CHAPTER_6");}}
			public static string SELECT_ACT_CHAPTER_7{ get{ return Get ("Sheet1/SELECT_ACT_CHAPTER_7");}}
			public static string SELECT_ACT_CHAPTER_8{ get{ return Get ("Sheet1/SELECT_ACT_CHAPTER_8");}}
			public static string SELECT_ACT_CHAPTER_9{ get{ return Get ("Sheet1/SELECT_ACT_CHAPTER_9");}}
			public static string SHARE_BUTTON{ get{ return Get ("Sheet1/SHARE_BUTTON");}}
			public static string SOLAR_DIAGNOSTIC_TITLE{ get{ return Get ("Sheet1/SOLAR_DIAGNOSTIC_TITLE");}}
			public static string SOLAR_PANEL_DIRTY{ get{ return Get ("Sheet1/SOLAR_PANEL_DIRTY");}}
			public static string SOLAR_PANEL_DRY_TOWEL{ get{ return Get ("Sheet1/SOLAR_PANEL_DRY_TOWEL");}}
			/// <summary>
			/// SPACESUIT_CO2 comes first among the SPACESUIT_ terms because C sorts before M, O, P,
			/// S and T. Its digit 2 plays no part in that comparison.
			/// </summary>
			public static string SPACESUIT_CO2{ get{ return Get ("Sheet1/SPACESUIT_CO2");}}
			public static string SPACESUIT_MINUTES{ get{ return Get ("Sheet1/SPACESUIT_MINUTES");}}
			public static string SPACESUIT_OXYGEN{ get{ return Get ("Sheet1/SPACESUIT_OXYGEN");}}
			public static string SPACESUIT_PIECE_FIXED{ get{ return Get ("Sheet1/SPACESUIT_PIECE_FIXED");}}
			public static string SPACESUIT_POWER{ get{ return Get ("Sheet1/SPACESUIT_POWER");}}
			public static string SPACESUIT_PUZZLE_MISSING{ get{ return Get ("Sheet1/SPACESUIT_PUZZLE_MISSING");}}
			public static string SPACESUIT_SURVIVABILITY{ get{ return Get ("Sheet1/SPACESUIT_SURVIVABILITY");}}
			public static string SPACESUIT_TEMP{ get{ return Get ("Sheet1/SPACESUIT_TEMP");}}
			public static string SPACESUIT_TIMEALIVE{ get{ return Get ("Sheet1/SPACESUIT_TIMEALIVE");}}
			public static string STATION_DISTANCE{ get{ return Get ("Sheet1/STATION_DISTANCE");}}
			/// <summary>
			/// STATUE_RED comes before STATUS_GREEN because E sorts before S. The key must be
			/// written exactly as STATUE_RED to reach its term, since Get does no matching beyond
			/// exact text.
			/// </summary>
			public static string STATUE_RED{ get{ return Get ("Sheet1/STATUE_RED");}}
			public static string STATUS_GREEN{ get{ return Get ("Sheet1/STATUS_GREEN");}}
			public static string STATUS_YELLOW{ get{ return Get ("Sheet1/STATUS_YELLOW");}}
			public static string STUCK_VALVE{ get{ return Get ("Sheet1/STUCK_VALVE");}}
			public static string SUIT_NO_SCISSOR{ get{ return Get ("Sheet1/SUIT_NO_SCISSOR");}}
			public static string SUIT_REMOVED{ get{ return Get ("Sheet1/SUIT_REMOVED");}}
			/// <summary>
			/// TANK_ALREADY_FULL, TANK_EMPTY, TANK_FLEW_AWAY and TANK_WRONG_FUEL are four keys. The
			/// caller chooses among them, because this class holds no tank state.
			/// </summary>
			public static string TANK_ALREADY_FULL{ get{ return Get ("Sheet1/TANK_ALREADY_FULL");}}
			public static string TANK_EMPTY{ get{ return Get ("Sheet1/TANK_EMPTY");}}
			public static string TANK_FLEW_AWAY{ get{ return Get ("Sheet1/TANK_FLEW_AWAY");}}
			public static string TANK_WRONG_FUEL{ get{ return Get ("Sheet1/TANK_WRONG_FUEL");}}
			public static string TAP_ANYWHERE_TO_CONTINUE{ get{ return Get ("Sheet1/TAP_ANYWHERE_TO_CONTINUE");}}
			public static string TAP_TO_PLAY{ get{ return Get ("Sheet1/TAP_TO_PLAY");}}
			public static string TARP_NEED_SCISSORS{ get{ return Get ("Sheet1/TARP_NEED_SCISSORS");}}
			/// <summary>
			/// TETHER_COMPLETE, TETHER_NOT_ENOUGH and TETHER_TAP are three keys that are read
			/// independently.
			/// </summary>
			public static string TETHER_COMPLETE{ get{ return Get ("Sheet1/TETHER_COMPLETE");}}
			public static string TETHER_NOT_ENOUGH{ get{ return Get ("Sheet1/TETHER_NOT_ENOUGH");}}
			public static string TETHER_TAP{ get{ return Get ("Sheet1/TETHER_TAP");}}
			public static string TRY_EXIT_SHUTTLE{ get{ return Get ("Sheet1/TRY_EXIT_SHUTTLE");}}
			/// <summary>
			/// Numbered 1 to 13 with no TUTORIAL_12, in character order: 1, 10, 11, 13, then 2 to
			/// 9. Code that shows tutorial steps by number cannot rely on this order and must skip
			/// 12, since Get("Sheet1/TUTORIAL_12") builds a key that no property declares.
			/// </summary>
			public static string TUTORIAL_1{ get{ return Get ("Sheet1/TUTORIAL_1");}}
			public static string TUTORIAL_10{ get{ return Get ("Sheet1/TUTORIAL_10");}}
			public static string TUTORIAL_11{ get{ return Get ("Sheet1/TUTORIAL_11");}}
			public static string TUTORIAL_13{ get{ return Get ("Sheet1/TUTORIAL_13");}}
			public static string TUTORIAL_2{ get{ return Get ("Sheet1/TUTORIAL_2");}}
			public static string TUTORIAL_3{ get{ return Get ("Sheet1/TUTORIAL_3");}}
			public static string TUTORIAL_4{ get{ return Get ("Sheet1/TUTORIAL_4");}}
			public static string TUTORIAL_5{ get{ return Get ("Sheet1/TUTORIAL_5");}}
			public static string TUTORIAL_6{ get{ return Get ("Sheet1/TUTORIAL_6");}}
			public static string TUTORIAL_7{ get{ return Get ("Sheet1/TUTORIAL_7");}}
			public static string TUTORIAL_8{ get{ return Get ("Sheet1/TUTORIAL_8");}}
			public static string TUTORIAL_9{ get{ return Get ("Sheet1/TUTORIAL_9");}}
			/// <summary>
			/// VALVE_CORRECT and VALVE_INCORRECT are separate keys. Choosing between them is the
			/// caller's job, as nothing here compares values.
			/// </summary>
			public static string VALVE_CORRECT{ get{ return Get ("Sheet1/VALVE_CORRECT");}}
			public static string VALVE_INCORRECT{ get{ return Get ("Sheet1/VALVE_INCORRECT");}}
			public static string VALVE_PRINT_NO_JETPACK{ get{ return Get ("Sheet1/VALVE_PRINT_NO_JETPACK");}}
			/// <summary>
			/// VENTILATE_NOTHING_HAPPENED and VENTILATE_WORKED come before VENTILATOR_TITLE because
			/// the underscore sorts before R when case is ignored.
			/// </summary>
			public static string VENTILATE_NOTHING_HAPPENED{ get{ return Get ("Sheet1/VENTILATE_NOTHING_HAPPENED");}}
			public static string VENTILATE_WORKED{ get{ return Get ("Sheet1/VENTILATE_WORKED");}}
			public static string VENTILATOR_TITLE{ get{ return Get ("Sheet1/VENTILATOR_TITLE");}}
			public static string WALL_NEED_WRENCH{ get{ return Get ("Sheet1/WALL_NEED_WRENCH");}}
			public static string WARNING_LIGHT{ get{ return Get ("Sheet1/WARNING_LIGHT");}}
			public static string WEAKNESS_ALREADY_FIXED{ get{ return Get ("Sheet1/WEAKNESS_ALREADY_FIXED");}}
			public static string WEAKNESS_NOT_SCANNED{ get{ return Get ("Sheet1/WEAKNESS_NOT_SCANNED");}}
			public static string WHEEL_NOT_DEPRESSURIZED{ get{ return Get ("Sheet1/WHEEL_NOT_DEPRESSURIZED");}}
			public static string WRONG_OUTSIDE{ get{ return Get ("Sheet1/WRONG_OUTSIDE");}}
			/// <summary>
			/// Last entry in Sheet1, because Z sorts after every other first letter used here. A
			/// new key that sorts after ZOOM_IN_NO_CALIPER belongs below this line.
			/// </summary>
			public static string ZOOM_IN_NO_CALIPER{ get{ return Get ("Sheet1/ZOOM_IN_NO_CALIPER");}}
		}
		#endregion
	}
}
