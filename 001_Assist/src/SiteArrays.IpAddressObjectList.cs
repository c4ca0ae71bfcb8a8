/*
 * Hands a fixed, hard-coded series of string pairs to addTo_ipAddressObjectArray, one call per
 * pair, strictly in source order. Each pair is a short free-form text followed by a domain-shaped
 * host string. load_ipAddressObjectArray is the only member in this part of the SiteArrays partial
 * class. It does not read its debugMode flag itself but passes it unchanged to every call. All
 * calls share one try block, so the first exception skips every later pair and is reported through
 * errorTrappper.errTrap with moduleName, both members of SiteArrays. In places the same pair is
 * passed more than once, and several hosts are passed with more than one text.
 */
using System;
using System.Windows.Forms;

namespace Assist
{ 
    public partial class SiteArrays
    {

        /// <summary>
        /// Each run issues every call below once more, and nothing here checks whether the block
        /// has already been run, so calling this method twice hands every pair over twice. What
        /// that does to the stored entries rests on addTo_ipAddressObjectArray. Being private, it
        /// can be reached only from within SiteArrays, including its other partial files. It
        /// returns void, so the only trace of a problem is the errTrap report from the catch.
        /// </summary>
        private void load_ipAddressObjectArray(bool debugMode) {
            // A literal copy of the method name, used only so the error report can say where it
            // came from. Renaming the method does not change this string, so both must be edited
            // together or reports will name a method that no longer exists.
            string procedureName = "load_ipAddressObjectArray";
            // Nothing below reassigns this variable, so no step inside the try sets a more
            // specific sub-step name before a failure.
            string subProcedureName = "subProcedureName";
            // A fixed "0" is passed as the error line, because nothing here marks how far the
            // loading got.
            string errorLine = "0";

            // One try block wraps every add call instead of one per call. The calls run top to
            // bottom, so if, say, the fortieth call throws, the first thirty-nine pairs have
            // already been handed over and none after it are attempted. Moving a pair higher up
            // makes it more likely to be passed when a later call fails.
            try
            {
                // Every call has the same shape: debugMode unchanged, then a text, then a host
                // with no scheme, path or port. Both strings are passed exactly as written, with
                // their case, punctuation and spacing. Editing either one changes the argument,
                // not just how the source reads.
                addTo_ipAddressObjectArray(debugMode, "All", "bigwinbox.com");
                // Same host as the call above but with a different text. The block relies on
                // passing one host several times to pair it with several texts. Further down, one
                // host gets four texts in a row, and another gets three.
                addTo_ipAddressObjectArray(debugMode, "More games", "bigwinbox.com");
                // Hosts are written in lower case throughout. Nothing in this method lowers, trims
                // or otherwise normalises either argument, so a host typed here with capitals or a
                // trailing dot would be passed in exactly that form.
                addTo_ipAddressObjectArray(debugMode, "All", "luckymanor77.com");
                addTo_ipAddressObjectArray(debugMode, "New", "luckymanor77.com");
                // The first of four consecutive calls that share one host and differ only in text.
                // Deleting the host means removing all four calls, since each carries its own copy
                // of the host string.
                addTo_ipAddressObjectArray(debugMode, "All", "casperspins777.com");
                addTo_ipAddressObjectArray(debugMode, "Popular", "casperspins777.com");
                addTo_ipAddressObjectArray(debugMode, "Table games", "casperspins777.com");
                addTo_ipAddressObjectArray(debugMode, "Privacy", "casperspins777.com");
                // The text is a bare lower-case word. No text in the block is checked against a
                // fixed vocabulary here, so lower case, mixed case and all capitals all occur and
                // are passed unchanged.
                addTo_ipAddressObjectArray(debugMode, "index", "casino.8xwins.com");
                // This starts a long run of calls that share one text, with hosts that differ only
                // in a number or a small suffix. The numbers are not in order, and every host is
                // written out as its own call. Nothing here builds hosts from a range, so a new
                // host in this family needs a new call of its own.
                addTo_ipAddressObjectArray(debugMode, "Games", "22bruce.bet");
                addTo_ipAddressObjectArray(debugMode, "Games", "21bruce.bet");
                addTo_ipAddressObjectArray(debugMode, "Games", "23bruce.bet");
                addTo_ipAddressObjectArray(debugMode, "Games", "20bruce.bet");
                addTo_ipAddressObjectArray(debugMode, "Games", "24bruce.bet");
                addTo_ipAddressObjectArray(debugMode, "Games", "19bruce.bet");
                addTo_ipAddressObjectArray(debugMode, "Games", "25bruce.bet");
                addTo_ipAddressObjectArray(debugMode, "Games", "18bruce.bet");
                addTo_ipAddressObjectArray(debugMode, "Games", "26bruce.bet");
                addTo_ipAddressObjectArray(debugMode, "Games", "17bruce.bet");
                addTo_ipAddressObjectArray(debugMode, "Games", "27bruce.bet");
                addTo_ipAddressObjectArray(debugMode, "Games", "29bruce.bet");
                addTo_ipAddressObjectArray(debugMode, "Games", "10bruce.bet");
                addTo_ipAddressObjectArray(debugMode, "Games", "28bruce.bet");
                addTo_ipAddressObjectArray(debugMode, "Games", "30bruce.bet");
                addTo_ipAddressObjectArray(debugMode, "Games", "bruce1.bet");
                // Identical to the call just above, text and host alike, so this pair is passed
                // twice in a row. If addTo_ipAddressObjectArray keeps each call as its own entry,
                // the host is held twice. Deleting only one of the two lines would then leave it
                // in place.
                addTo_ipAddressObjectArray(debugMode, "Games", "bruce1.bet");
                addTo_ipAddressObjectArray(debugMode, "Games", "bruce9.bet");
                addTo_ipAddressObjectArray(debugMode, "Games", "bruce8.bet");
                addTo_ipAddressObjectArray(debugMode, "Games", "bruce2.bet");
                addTo_ipAddressObjectArray(debugMode, "Games", "bruce3.bet");
                addTo_ipAddressObjectArray(debugMode, "Games", "bruce4.bet");
                addTo_ipAddressObjectArray(debugMode, "Games", "bruce5.bet");
                addTo_ipAddressObjectArray(debugMode, "Games", "bruce6.bet");
                addTo_ipAddressObjectArray(debugMode, "Games", "bruce7.bet");
                // The run continues with further numbered hosts under the same text. The numbers
                // skip about and jump well above the earlier ones. Order within the run has no
                // effect here beyond the order in which the calls are made.
                addTo_ipAddressObjectArray(debugMode, "Games", "57bruce.bet");
                addTo_ipAddressObjectArray(debugMode, "Games", "50bruce.bet");
                addTo_ipAddressObjectArray(debugMode, "Games", "67bruce.bet");
                addTo_ipAddressObjectArray(debugMode, "Games", "49bruce.bet");
                addTo_ipAddressObjectArray(debugMode, "Games", "31bruce.bet");
                addTo_ipAddressObjectArray(debugMode, "Games", "32bruce.bet");
                addTo_ipAddressObjectArray(debugMode, "Games", "42bruce.bet");
                addTo_ipAddressObjectArray(debugMode, "Games", "41bruce.bet");
                addTo_ipAddressObjectArray(debugMode, "Games", "107bruce.bet");
                addTo_ipAddressObjectArray(debugMode, "Games", "777bruce.bet");
                // This repeats the pair passed two calls earlier, with the same text and the same
                // host. Any change to that host has to be made in both calls to take effect
                // everywhere.
                addTo_ipAddressObjectArray(debugMode, "Games", "107bruce.bet");
                addTo_ipAddressObjectArray(debugMode, "Games", "77bruce.bet");
                addTo_ipAddressObjectArray(debugMode, "Games", "46bruce.bet");
                addTo_ipAddressObjectArray(debugMode, "Games", "35bruce.bet");
                addTo_ipAddressObjectArray(debugMode, "Games", "47bruce.bet");
                addTo_ipAddressObjectArray(debugMode, "Games", "45bruce.bet");
                addTo_ipAddressObjectArray(debugMode, "Games", "44bruce.bet");
                addTo_ipAddressObjectArray(debugMode, "Games", "43bruce.bet");
                addTo_ipAddressObjectArray(debugMode, "Games", "40bruce.bet");
                addTo_ipAddressObjectArray(debugMode, "Games", "39bruce.bet");
                addTo_ipAddressObjectArray(debugMode, "Games", "38bruce.bet");
                addTo_ipAddressObjectArray(debugMode, "Games", "37bruce.bet");
                addTo_ipAddressObjectArray(debugMode, "Games", "36bruce.bet");
                addTo_ipAddressObjectArray(debugMode, "Games", "34bruce.bet");
                addTo_ipAddressObjectArray(debugMode, "Games", "33bruce.bet");
                // Texts may hold spaces and hyphens, as here. The same long text is then paired
                // with a second host on the next call. Texts are not unique across the block; only
                // the text and host together tell the calls apart.
                addTo_ipAddressObjectArray(debugMode, "Promotions - Welcome Offer", "divawins.com");
                addTo_ipAddressObjectArray(debugMode, "Promotions - Welcome Offer", "mysterywins.com");
                // A third call for the same host, after the one above and before the next. Each
                // gives the host a different text, so the host appears in three consecutive calls.
                addTo_ipAddressObjectArray(debugMode, "Mystery Wins", "mysterywins.com");
                addTo_ipAddressObjectArray(debugMode, "Promotions", "mysterywins.com");
                addTo_ipAddressObjectArray(debugMode, "Blood Moon", "bloodmooncasino.co");
                addTo_ipAddressObjectArray(debugMode, "Welcome", "casinolands.info");
                addTo_ipAddressObjectArray(debugMode, "All", "casiroom77.com");
                addTo_ipAddressObjectArray(debugMode, "Leaderboard", "casiroom77.com");
                addTo_ipAddressObjectArray(debugMode, "Welcome", "g.grandx.us");
                addTo_ipAddressObjectArray(debugMode, "Captains", "captains.bet");
                addTo_ipAddressObjectArray(debugMode, "Welcome", "s1.ggslot.com");
                addTo_ipAddressObjectArray(debugMode, "Client", "sportium.it");
                addTo_ipAddressObjectArray(debugMode, "D8", "d8my.com");
                addTo_ipAddressObjectArray(debugMode, "Welcome", "amatic.al");
                addTo_ipAddressObjectArray(debugMode, "1 new message", "canada777.com");
                addTo_ipAddressObjectArray(debugMode, "Rhino", "rhino.bet");
                addTo_ipAddressObjectArray(debugMode, "Home", "mirage66.com");
                addTo_ipAddressObjectArray(debugMode, "Welcome", "casinoland.site");
                addTo_ipAddressObjectArray(debugMode, "Home", "pokernetonline.com");
                addTo_ipAddressObjectArray(debugMode, "Home", "pokeruitleg.info");
                addTo_ipAddressObjectArray(debugMode, "Female Gamblers", "femalegamblers.org");
                addTo_ipAddressObjectArray(debugMode, "Gametips", "gametips.nl");
                addTo_ipAddressObjectArray(debugMode, "PBMS", "club7casino.com");
                addTo_ipAddressObjectArray(debugMode, "Manage", "ag.855crown.com");
                addTo_ipAddressObjectArray(debugMode, "Interwin", "interwin.net");
                addTo_ipAddressObjectArray(debugMode, "Home", "promo.betstorm.com");
                // Text in a language other than English, with its punctuation, is passed exactly
                // as typed. Nothing in this method translates or strips characters such as the
                // trailing exclamation mark.
                addTo_ipAddressObjectArray(debugMode, "Wir haben umfirmiert!", "sunnyplayer-slots.de");
                addTo_ipAddressObjectArray(debugMode, "Home", "satbet.com");
                addTo_ipAddressObjectArray(debugMode, "Game Center", "lucky361.com");
                addTo_ipAddressObjectArray(debugMode, "buba", "buba.cc");
                addTo_ipAddressObjectArray(debugMode, "Andromeda", "andromeda.casino");
                addTo_ipAddressObjectArray(debugMode, "Captains", "captainsbet.com");
                addTo_ipAddressObjectArray(debugMode, "Home", "playbet7.com");
                addTo_ipAddressObjectArray(debugMode, "Welcome", "ggg10.net");
                addTo_ipAddressObjectArray(debugMode, "Welcome", "s1.amatic.pro");
                // Here the text is simply the leading label of the host. Texts and hosts are
                // independent arguments, so changing the host does not change the text, or the
                // other way round.
                addTo_ipAddressObjectArray(debugMode, "3et", "3et.com");
                addTo_ipAddressObjectArray(debugMode, "FWP", "fantasticworldpoker.com");
                addTo_ipAddressObjectArray(debugMode, "Swipe", "getswipe.app");
                addTo_ipAddressObjectArray(debugMode, "Home", "lottery.ok.gov");
                // C# string literals are UTF-16 text, so characters in non-Latin scripts like
                // these reach the call only if the compiler reads the source file in the encoding
                // it was saved in. Re-saving the file in another encoding can silently change
                // these arguments without any compile error.
                addTo_ipAddressObjectArray(debugMode, "保养", "bodog888.com");
                // A text made only of symbols is passed like any other. Nothing here requires
                // letters, and a lone hyphen, a lone vertical bar and question marks followed by a
                // hyphen occur as texts further down.
                addTo_ipAddressObjectArray(debugMode, ">>", "joguefacil.net");
                addTo_ipAddressObjectArray(debugMode, "451", "superslots.click");
                addTo_ipAddressObjectArray(debugMode, "Supernova", "supernova.im");
                addTo_ipAddressObjectArray(debugMode, "UPIS", "bprsm.com");
                addTo_ipAddressObjectArray(debugMode, "CSC", "cyprussportingclubs.com");
                addTo_ipAddressObjectArray(debugMode, "WGB", "winnersgoldenbet.com");
                addTo_ipAddressObjectArray(debugMode, "Sport", "viks.com");
                addTo_ipAddressObjectArray(debugMode, "Home", "36win.be");
                // The text is a single hyphen. It is not treated as a placeholder or skipped; it
                // is handed over like every other value.
                addTo_ipAddressObjectArray(debugMode, "-", "casinonazionale.net");
                addTo_ipAddressObjectArray(debugMode, "GSN", "gsn.com");
                addTo_ipAddressObjectArray(debugMode, "Welcome", "lmbookmaker.com");
                addTo_ipAddressObjectArray(debugMode, "Home", "palladiumgames.be");
                addTo_ipAddressObjectArray(debugMode, "Platinum", "rafik80.platinumslots.net");
                addTo_ipAddressObjectArray(debugMode, "Circus", "circus.nl");
                // Two consecutive calls share one text and two hosts under one parent domain. Each
                // subdomain is written out in full as its own call; the parent domain is not
                // passed in its place.
                addTo_ipAddressObjectArray(debugMode, "加载中...", "2wyt.co6.xio777.com");
                addTo_ipAddressObjectArray(debugMode, "加载中...", "agent.xio777.com");
                addTo_ipAddressObjectArray(debugMode, "casigood", "casigood.com");
                addTo_ipAddressObjectArray(debugMode, "Zodiac", "zodiac3.gameassists.co.uk");
                // The text ends in a space, and the space is passed with it because nothing in
                // this method trims. Deleting it produces a different string, and under ordinal
                // comparison the two no longer match.
                addTo_ipAddressObjectArray(debugMode, "Intense ", "winintense.com");
                addTo_ipAddressObjectArray(debugMode, "Secure Site", "secure2.77711.eu");
                addTo_ipAddressObjectArray(debugMode, "Black Magic", "blackmagiccasino.com");
                addTo_ipAddressObjectArray(debugMode, "Agent Help", "vpowerusa.com");
                // This text is in a non-Latin script. The same text with the same host is passed
                // again about ten calls later.
                addTo_ipAddressObjectArray(debugMode, "會員系統", "bl168.net");
                addTo_ipAddressObjectArray(debugMode, "Circl", "playcircl.com");
                addTo_ipAddressObjectArray(debugMode, "MEGA - Login", "k.xingfu666666.com");
                addTo_ipAddressObjectArray(debugMode, "Unique", "unique-top.online");
                addTo_ipAddressObjectArray(debugMode, "Eag", "eag.ag");
                addTo_ipAddressObjectArray(debugMode, "Coral", "bingo.coral.co.uk");
                addTo_ipAddressObjectArray(debugMode, "Home -", "nycda.co.uk");
                addTo_ipAddressObjectArray(debugMode, "Vickers", "vickers.bet");
                addTo_ipAddressObjectArray(debugMode, "Verdict", "verdictmma.com");
                addTo_ipAddressObjectArray(debugMode, "Welcome", "gs5528.com");
                // This repeats, text and host alike, the pair passed about ten calls earlier. The
                // call after the next one likewise repeats an earlier pair.
                addTo_ipAddressObjectArray(debugMode, "會員系統", "bl168.net");
                addTo_ipAddressObjectArray(debugMode, "..::SECURE LOGIN::..", "betbck.com");
                // A second copy of an earlier pair from this stretch. Removing the host entirely
                // means deleting both of its calls.
                addTo_ipAddressObjectArray(debugMode, "Circl", "playcircl.com");
                addTo_ipAddressObjectArray(debugMode, "Untitled", "liv88.com");
                // The text holds an emoji that lies outside the Basic Multilingual Plane. In a
                // .NET string it takes two UTF-16 code units, so String.Length counts it as 2
                // characters, not 1. Code that slices or measures texts by length must allow for
                // that.
                addTo_ipAddressObjectArray(debugMode, "Gamstop Gambling 🥇 The Latest Casino Bonuses 2019 / 2020", "gamstopgambling.com");
                addTo_ipAddressObjectArray(debugMode, "UK Casinos Not On Gamstop > Best Non Gamstop Gambling Sites", "nongamstopcasinos.org");
                addTo_ipAddressObjectArray(debugMode, "Non GamStop Sites – Guide to all things Non GamStop - NonGamstopSites.com", "nongamstopsites.com");
                // The same long text as the call above, paired with a different host. Texts like
                // this are not unique across the block, so one text can stand for several hosts.
                addTo_ipAddressObjectArray(debugMode, "Non GamStop Sites – Guide to all things Non GamStop - NonGamstopSites.com", "casinosnotongamstop.uk");
                addTo_ipAddressObjectArray(debugMode, "Casinos Not on Gamstop | 30+ Non GamStop Gambling Sites", "nongamstopsites.co.uk");
                addTo_ipAddressObjectArray(debugMode, "Casinos not on gamstop > Top sites not on gamstop UK 2021", "casinosnotongamstop.org");
                addTo_ipAddressObjectArray(debugMode, "Non GamStop Gambling - The Best Casinos not Registered With GamStop UK", "emii.net");
                addTo_ipAddressObjectArray(debugMode, "Unique", "uniquefra.com");
                addTo_ipAddressObjectArray(debugMode, "Login", "afiliados.paston.es");
                addTo_ipAddressObjectArray(debugMode, "Log In", "extranet.casinobelgium.be");
                addTo_ipAddressObjectArray(debugMode, "Log In", "extranet.goldenvegas.be");
                addTo_ipAddressObjectArray(debugMode, "Log In", "extranet.familygameonline.be");
                addTo_ipAddressObjectArray(debugMode, "Help center", "unibet-fr.helpsite.cloud");
                addTo_ipAddressObjectArray(debugMode, "SignIn", "lobby.manhattanslots.com");
                // The text is two words ending without punctuation. Whatever follows in a real
                // text is not part of the argument; only this exact string is passed.
                addTo_ipAddressObjectArray(debugMode, "Welcome to", "webmail.slotspinners.co");
                addTo_ipAddressObjectArray(debugMode, "Michigan Casino & Gaming News | Michigan Gaming | Regulatory Management Counselors", "michigangaming.com");
                addTo_ipAddressObjectArray(debugMode, "Home", "jackpotmagazine.com");
                addTo_ipAddressObjectArray(debugMode, "Mobile", "mobile.betcascade.com");
                addTo_ipAddressObjectArray(debugMode, "Home", "belatragames.com");
                addTo_ipAddressObjectArray(debugMode, "Untitled Document", "addicted2slots.com");
                addTo_ipAddressObjectArray(debugMode, "Login Page", "coastalsportsbook.com");
                addTo_ipAddressObjectArray(debugMode, "Homepage", "bestnewcasinosites.com");
                addTo_ipAddressObjectArray(debugMode, "Home", "merrybet.net");
                addTo_ipAddressObjectArray(debugMode, "How to Play", "playhow.com");
                addTo_ipAddressObjectArray(debugMode, "Program Details", "affiliate.aoncash.com");
                addTo_ipAddressObjectArray(debugMode, "Home", "slotsrated.com");
                addTo_ipAddressObjectArray(debugMode, "Accueil", "rivierapokerclub.fr");
                addTo_ipAddressObjectArray(debugMode, "affiliate Program", "affiliates.pronetgaming.com");
                addTo_ipAddressObjectArray(debugMode, "Admin Dashboard | Sign In", "adminko.crystalcasino.com");
                addTo_ipAddressObjectArray(debugMode, "Attention Required! | Cloudflare", "affiliates.gg.bet");
                addTo_ipAddressObjectArray(debugMode, "Affiliate program", "partners.mywin24.com");
                addTo_ipAddressObjectArray(debugMode, "affiliate Program", "affiliates.restbet.com");
                addTo_ipAddressObjectArray(debugMode, "Affiliate program", "affiliates.luckystar.io");
                addTo_ipAddressObjectArray(debugMode, "Affiliate program", "partners.betnspin.com");
                addTo_ipAddressObjectArray(debugMode, "affiliate Program", "affiliates.efbet.com");
                addTo_ipAddressObjectArray(debugMode, "Zimbra Web Client Sign In", "mail.efbet.com");
                addTo_ipAddressObjectArray(debugMode, "Dashboard Login", "games.spiffbet.com");
                addTo_ipAddressObjectArray(debugMode, "affiliate Program", "affiliates.toto2.com");
                addTo_ipAddressObjectArray(debugMode, "affiliate Program", "affiliates.scandibet.com");
                addTo_ipAddressObjectArray(debugMode, "affiliate Program", "affiliates.betive.com");
                addTo_ipAddressObjectArray(debugMode, "affiliate Program", "partners.fastbet.com");
                addTo_ipAddressObjectArray(debugMode, "Home Page", "lottery.seeability.org");
                addTo_ipAddressObjectArray(debugMode, "Inbox", "raceclubs.com");
                addTo_ipAddressObjectArray(debugMode, "Inbox", "atrvirtualowner.com");
                addTo_ipAddressObjectArray(debugMode, "Terminal demo", "tstagedemo.oryxgaming.com");
                addTo_ipAddressObjectArray(debugMode, "Προσφορές", "extra.bet365.gr");
                addTo_ipAddressObjectArray(debugMode, "Login Affiliates", "affiliate2.skybook.ag");
                addTo_ipAddressObjectArray(debugMode, "Βοήθεια", "help.bet365.gr");
                addTo_ipAddressObjectArray(debugMode, "Edito - Login", "edito.zeturf.com");
                addTo_ipAddressObjectArray(debugMode, "Login Affiliates", "affiliate2.betmania.ag");
                addTo_ipAddressObjectArray(debugMode, "Log in", "casino.starbet.be");
                // The text is a single vertical bar. Whether such a short text has any use is
                // decided after the call, not here.
                addTo_ipAddressObjectArray(debugMode, "|", "kasinopotti.com");
                addTo_ipAddressObjectArray(debugMode, "GLPI - Authentication", "casadeapostas.com");
                addTo_ipAddressObjectArray(debugMode, "Formula", "formula.ba");
                addTo_ipAddressObjectArray(debugMode, "Home", "formrater.co.za");
                addTo_ipAddressObjectArray(debugMode, "Home", "freepokercashbankroll.com");
                addTo_ipAddressObjectArray(debugMode, "Jungle", "jungleuk.xyz");
                addTo_ipAddressObjectArray(debugMode, "Home Page", "hivelotto.co.uk");
                addTo_ipAddressObjectArray(debugMode, "WORLD CUP 2018", "game-day.io");
                addTo_ipAddressObjectArray(debugMode, "Dribble", "playdribble.com");
                // This host is written in the ASCII-compatible form with the xn-- prefix and is
                // passed exactly like that. Nothing in this method converts it to or from a
                // Unicode host name. A Unicode spelling of the same name would therefore be a
                // different string.
                addTo_ipAddressObjectArray(debugMode, "Start - Meine Website", "xn--online-wettbro-rsb.com");
                addTo_ipAddressObjectArray(debugMode, "Nuolaidos", "promo.olybet.lt");
                addTo_ipAddressObjectArray(debugMode, "Home", "allslotscasino.com");
                addTo_ipAddressObjectArray(debugMode, "eBET", "ebet.com");
                // Cyrillic text, subject to the same source-encoding rule as the other non-Latin
                // texts in this block.
                addTo_ipAddressObjectArray(debugMode, "Войти в систему", "ru.premiumbull.com");
                addTo_ipAddressObjectArray(debugMode, "My WordPress Website", "betlive100.com");
                addTo_ipAddressObjectArray(debugMode, "Unique", "unique-super.online");
                // The question marks are ordinary literal characters in the source, so three
                // question marks and a hyphen are what is passed.
                addTo_ipAddressObjectArray(debugMode, "???-", "luckybet1.com");
                addTo_ipAddressObjectArray(debugMode, "Prophet", "betprophet.co");
                addTo_ipAddressObjectArray(debugMode, "Home", "acereveal.com");
                addTo_ipAddressObjectArray(debugMode, "Mobile", "m.betking.com");
                addTo_ipAddressObjectArray(debugMode, "Login", "l.maxbet.ro");
                addTo_ipAddressObjectArray(debugMode, "Authentification", "espaceaffaires.lotoquebec.com");
                addTo_ipAddressObjectArray(debugMode, "Customer Support", "admin.auto.virtuefusion.com");
                addTo_ipAddressObjectArray(debugMode, "Form", "form.tab.com.au");
                addTo_ipAddressObjectArray(debugMode, "Information Display", "infodisplay.tab.com.au");
                addTo_ipAddressObjectArray(debugMode, "premium", "premium.com");
                addTo_ipAddressObjectArray(debugMode, "Livescore", "livescore.portbet.com");
                addTo_ipAddressObjectArray(debugMode, "Sports", "m.wagerweb.eu");
                addTo_ipAddressObjectArray(debugMode, "Affiliate panel : affiliates login", "affiliate.panthercasino.com");
                addTo_ipAddressObjectArray(debugMode, "Evolution", "evolution.com");
                addTo_ipAddressObjectArray(debugMode, "index", "pokerinvenice.beepworld.it");
                addTo_ipAddressObjectArray(debugMode, "Mainpage", "favbet.com");
                addTo_ipAddressObjectArray(debugMode, "Inicio", "xperto.polla.cl");
                addTo_ipAddressObjectArray(debugMode, "Sports", "m.88playnow.com");
                addTo_ipAddressObjectArray(debugMode, "Unique", "uniquecasino-star.com");
                addTo_ipAddressObjectArray(debugMode, "Main", "playamofree.com");
                addTo_ipAddressObjectArray(debugMode, "WM", "wm666.net");
                addTo_ipAddressObjectArray(debugMode, "Registration", "1xslotmobi8.xyz");
                addTo_ipAddressObjectArray(debugMode, "Unique", "uniquevivo-es.com");
                addTo_ipAddressObjectArray(debugMode, "BlockbusterNetworks | Domain parking", "staging.pocketcasino.eu");
                addTo_ipAddressObjectArray(debugMode, "Program Details", "affiliate.macaubet.com");
                addTo_ipAddressObjectArray(debugMode, "PMU", "entreprise.pmu.fr");
                addTo_ipAddressObjectArray(debugMode, "All Streams", "live.cheltenham.williamhill.com");
                addTo_ipAddressObjectArray(debugMode, "Om", "danskespil.dk");
                addTo_ipAddressObjectArray(debugMode, "Inbox", "digiturf.com");
                addTo_ipAddressObjectArray(debugMode, "Dashboard", "m.w88club.com");
                // A long run of calls starts with the call above, all with one text and hosts that
                // differ only in their middle label. One host in this run reappears with the same
                // text ten calls later.
                addTo_ipAddressObjectArray(debugMode, "Dashboard", "m.w88w141.com");
                addTo_ipAddressObjectArray(debugMode, "Dashboard", "m.w88play.com");
                addTo_ipAddressObjectArray(debugMode, "Dashboard", "m.w88w981.com");
                addTo_ipAddressObjectArray(debugMode, "Dashboard", "m.w88158.com");
                addTo_ipAddressObjectArray(debugMode, "Dashboard", "m.w88wvip.com");
                addTo_ipAddressObjectArray(debugMode, "Dashboard", "m.w88wgpi.com");
                addTo_ipAddressObjectArray(debugMode, "Dashboard", "m.w88yes.com");
                addTo_ipAddressObjectArray(debugMode, "Dashboard", "m.w88108.com");
                addTo_ipAddressObjectArray(debugMode, "Dashboard", "m.w88love.com");
                addTo_ipAddressObjectArray(debugMode, "Dashboard", "m.w88w989.com");
                // This repeats, text and host alike, a pair passed ten calls earlier in this same
                // run. The run therefore makes one more call than it has distinct hosts.
                addTo_ipAddressObjectArray(debugMode, "Dashboard", "m.w88w141.com");
                addTo_ipAddressObjectArray(debugMode, "Dashboard", "m.w88w983.com");
                addTo_ipAddressObjectArray(debugMode, "Dashboard", "m.w88boleh.com");
                addTo_ipAddressObjectArray(debugMode, "Dashboard", "m.w88jet.com");
                addTo_ipAddressObjectArray(debugMode, "Dashboard", "m.w889d.com");
                addTo_ipAddressObjectArray(debugMode, "Admiral", "admiral.hr");
                addTo_ipAddressObjectArray(debugMode, "WINk", "wink.org");
                // This repeats a pair passed much earlier in the block, with the same text and
                // host. Both calls must be removed to drop that host.
                addTo_ipAddressObjectArray(debugMode, "Login", "l.maxbet.ro");
                addTo_ipAddressObjectArray(debugMode, "Supporto: Helps", "ajuta.admiral.ro");
                addTo_ipAddressObjectArray(debugMode, "Apoio ao Cliente", "apoioaocliente.bet.pt");
                addTo_ipAddressObjectArray(debugMode, "Maneki", "manekicasino1.com");
                addTo_ipAddressObjectArray(debugMode, "Platinum", "platinumcasino.ro");
                addTo_ipAddressObjectArray(debugMode, "MOBILE VERSION", "m.scr99sg.net");
                addTo_ipAddressObjectArray(debugMode, "Sports", "sportsbetio.uk");
                addTo_ipAddressObjectArray(debugMode, "Match center", "mc.campeonbet.com");
                // This and the next call repeat two earlier pairs, text and host alike, with their
                // order swapped. Order only changes which call comes first; both pairs were
                // already passed earlier in the block.
                addTo_ipAddressObjectArray(debugMode, "Information Display", "infodisplay.tab.com.au");
                addTo_ipAddressObjectArray(debugMode, "Form", "form.tab.com.au");
                addTo_ipAddressObjectArray(debugMode, "Home", "help.tab.com.au");
                addTo_ipAddressObjectArray(debugMode, "Home page", "shop.bingohall.com");
                addTo_ipAddressObjectArray(debugMode, "Premium", "m.premium.com");
                addTo_ipAddressObjectArray(debugMode, "Login", "premium.tab.com.au");
                // From here several earlier pairs come back unchanged. They include this one and,
                // a few calls further on, the pairs with the "Authentification" and "Sports"
                // texts. Each repeat is a full extra call.
                addTo_ipAddressObjectArray(debugMode, "Livescore", "livescore.portbet.com");
                addTo_ipAddressObjectArray(debugMode, "HOME", "mtest-liferay.sisal.it");
                addTo_ipAddressObjectArray(debugMode, "Müsteri Hizmetleri", "customer-service.284bets10.com");
                addTo_ipAddressObjectArray(debugMode, "Nopeampi - Blogi", "blogi.nopeampi.com");
                addTo_ipAddressObjectArray(debugMode, "Authentification", "espaceaffaires.lotoquebec.com");
                // Three calls share one parent domain under different subdomains, each with its
                // own text. Two of these pairs are passed again near the end of the block.
                addTo_ipAddressObjectArray(debugMode, "Torget", "eksperten.rikstoto.no");
                addTo_ipAddressObjectArray(debugMode, "Hjem", "media.rikstoto.no");
                addTo_ipAddressObjectArray(debugMode, "Logg inn", "kommweb.rikstoto.no");
                addTo_ipAddressObjectArray(debugMode, "Home", "predictor.moplay.com");
                addTo_ipAddressObjectArray(debugMode, "Sports", "m.wagerweb.eu");
                addTo_ipAddressObjectArray(debugMode, "Match center", "mc.1x2masters.com");
                addTo_ipAddressObjectArray(debugMode, "Müsteri Hizmetleri", "customer-service.278bets10.com");
                addTo_ipAddressObjectArray(debugMode, "Home", "bet.redkings.com");
                addTo_ipAddressObjectArray(debugMode, "Home", "bsupporter.club");
                addTo_ipAddressObjectArray(debugMode, "Promozioni", "extra.bet365.it");
                addTo_ipAddressObjectArray(debugMode, "Home", "help.bet365.it");
                addTo_ipAddressObjectArray(debugMode, "Bootlegger", "bootleggercasino.com");
                addTo_ipAddressObjectArray(debugMode, "BF", "clientarea.bfgames.com");
                addTo_ipAddressObjectArray(debugMode, "Login | Top Up Vouchers", "topup.hollywoodbets.net");
                addTo_ipAddressObjectArray(debugMode, "Tracker", "signature.coinroll.com");
                addTo_ipAddressObjectArray(debugMode, "Home", "casinopro.planetwin365.it");
                addTo_ipAddressObjectArray(debugMode, "Promotions", "extra.bet365.com.au");
                addTo_ipAddressObjectArray(debugMode, "Igre uživo", "igreuzivo.psk.hr");
                addTo_ipAddressObjectArray(debugMode, "Home", "redtiger.com");
                // Long descriptive texts are passed whole. Nothing here shortens or caps their
                // length before the call.
                addTo_ipAddressObjectArray(debugMode, "SEO title for generic Organic Landing page", "promo.moplay.co.uk");
                addTo_ipAddressObjectArray(debugMode, "Willow", "6willow.net");
                addTo_ipAddressObjectArray(debugMode, "Digitote Customer Infoscreen", "livedisplay.wobets.com");
                addTo_ipAddressObjectArray(debugMode, "Support :", "help.optibet.com");
                addTo_ipAddressObjectArray(debugMode, "Statistics", "statistics.betconstruct.com");
                addTo_ipAddressObjectArray(debugMode, "Match center", "mc.betboro.co.uk");
                addTo_ipAddressObjectArray(debugMode, "Website", "sports.redarmybet.com");
                addTo_ipAddressObjectArray(debugMode, "Website", "livescore.davidbet.com");
                addTo_ipAddressObjectArray(debugMode, "Statistics", "stats.davidbet.com");
                addTo_ipAddressObjectArray(debugMode, "Hakkimizda", "rules.davidbet.com");
                addTo_ipAddressObjectArray(debugMode, "Mobile", "m.bet11.com");
                addTo_ipAddressObjectArray(debugMode, "Arab Millionaire", "app.arabmillionaire.com");
                addTo_ipAddressObjectArray(debugMode, "ABOUT US", "about.draftkings.com");
                addTo_ipAddressObjectArray(debugMode, "Kiosk", "kiosk.plus-five.com");
                addTo_ipAddressObjectArray(debugMode, "Match center", "mc.vbet.net");
                addTo_ipAddressObjectArray(debugMode, "Statistics", "teststat.betconstruct.com");
                addTo_ipAddressObjectArray(debugMode, "FAQs", "support.mybet.com");
                addTo_ipAddressObjectArray(debugMode, "Quasar", "se.quasargaming.com");
                addTo_ipAddressObjectArray(debugMode, "Gold Deluxe", "imperialpalace.fun551.com");
                addTo_ipAddressObjectArray(debugMode, "Tower", "towertorneos.com");
                addTo_ipAddressObjectArray(debugMode, "ComeOn!", "mff.comeon.com");
                addTo_ipAddressObjectArray(debugMode, "Help and Support", "help.betway.com");
                // Accented Latin letters and punctuation are passed as written. Like all the
                // non-ASCII texts here, they depend on the source file keeping its encoding.
                addTo_ipAddressObjectArray(debugMode, "Lo sentimos, pero la página que está intentando abrir no se ha encontrado", "promo.sportingbet.com");
                addTo_ipAddressObjectArray(debugMode, "Ajuda - Informação geral - O que eu faço se esquecer minha senha?", "help.br.betboo.com");
                addTo_ipAddressObjectArray(debugMode, "Müsteri Hizmetleri", "customer-service.253bets10.com");
                addTo_ipAddressObjectArray(debugMode, "Match center", "mc.betboro.com");
                addTo_ipAddressObjectArray(debugMode, "Contenders - home", "contenders.draftkings.com");
                // A long run starts here: one shared text and many subdomains of a single parent.
                // The parent itself was passed much earlier with this same text. Each subdomain is
                // still written out as a separate call.
                addTo_ipAddressObjectArray(debugMode, "Home Page", "pmrgcauk.hivelotto.co.uk");
                addTo_ipAddressObjectArray(debugMode, "Home Page", "tonbridge-baseball-club.hivelotto.co.uk");
                addTo_ipAddressObjectArray(debugMode, "Home Page", "tonbridge-lions-club.hivelotto.co.uk");
                addTo_ipAddressObjectArray(debugMode, "Home Page", "the-fox-project.hivelotto.co.uk");
                addTo_ipAddressObjectArray(debugMode, "Home Page", "imago-community.hivelotto.co.uk");
                addTo_ipAddressObjectArray(debugMode, "Home Page", "kent-friendz.hivelotto.co.uk");
                addTo_ipAddressObjectArray(debugMode, "Home Page", "wellgrove-rda.hivelotto.co.uk");
                addTo_ipAddressObjectArray(debugMode, "Home Page", "feline-care.hivelotto.co.uk");
                // Identical to the call just above, so this subdomain is passed twice in a row.
                // Removing it takes two deletions.
                addTo_ipAddressObjectArray(debugMode, "Home Page", "feline-care.hivelotto.co.uk");
                addTo_ipAddressObjectArray(debugMode, "Home Page", "addington-rec.hivelotto.co.uk");
                addTo_ipAddressObjectArray(debugMode, "Home Page", "tonbridge-angels.hivelotto.co.uk");
                addTo_ipAddressObjectArray(debugMode, "Home Page", "spadework.hivelotto.co.uk");
                addTo_ipAddressObjectArray(debugMode, "Home Page", "tmactive.hivelotto.co.uk");
                addTo_ipAddressObjectArray(debugMode, "Home Page", "fohps.hivelotto.co.uk");
                addTo_ipAddressObjectArray(debugMode, "Home Page", "compaid.hivelotto.co.uk");
                // Also identical to the call just above, so this subdomain too is passed twice in
                // a row. It is the second such pair in this run.
                addTo_ipAddressObjectArray(debugMode, "Home Page", "compaid.hivelotto.co.uk");
                addTo_ipAddressObjectArray(debugMode, "Home Page", "3h.hivelotto.co.uk");
                addTo_ipAddressObjectArray(debugMode, "Home Page", "friends-of-lunsford-primary-school-fols.hivelotto.co.uk");
                addTo_ipAddressObjectArray(debugMode, "Home Page", "royal-british-legion-industries-ltd.hivelotto.co.uk");
                addTo_ipAddressObjectArray(debugMode, "Home Page", "woodland-walk-community-management-group.hivelotto.co.uk");
                addTo_ipAddressObjectArray(debugMode, "Home Page", "home-start-south-west-kent.hivelotto.co.uk");
                addTo_ipAddressObjectArray(debugMode, "Home Page", "kent-association-for-the-blind.hivelotto.co.uk");
                addTo_ipAddressObjectArray(debugMode, "Home Page", "tonbridge-theatre-arts-club.hivelotto.co.uk");
                addTo_ipAddressObjectArray(debugMode, "Home Page", "medway-valley-countryside-partnership.hivelotto.co.uk");
                addTo_ipAddressObjectArray(debugMode, "Home Page", "dame-kelly-holmes-trust.hivelotto.co.uk");
                addTo_ipAddressObjectArray(debugMode, "Home Page", "lord-whisky-sanctuary-fund.hivelotto.co.uk");
                addTo_ipAddressObjectArray(debugMode, "Home Page", "borough-green-primary-pta.hivelotto.co.uk");
                addTo_ipAddressObjectArray(debugMode, "Home Page", "stocks-green-school-association.hivelotto.co.uk");
                addTo_ipAddressObjectArray(debugMode, "Home Page", "mereworth-pre-school.hivelotto.co.uk");
                addTo_ipAddressObjectArray(debugMode, "Home Page", "west-kent-cruse.hivelotto.co.uk");
                addTo_ipAddressObjectArray(debugMode, "Home Page", "tonbridge-grammar-school.hivelotto.co.uk");
                addTo_ipAddressObjectArray(debugMode, "Home Page", "west-kent-mind.hivelotto.co.uk");
                addTo_ipAddressObjectArray(debugMode, "Home Page", "the-bridge-trust.hivelotto.co.uk");
                addTo_ipAddressObjectArray(debugMode, "Home Page", "animals-in-distress.hivelotto.co.uk");
                addTo_ipAddressObjectArray(debugMode, "Home Page", "nourish-community-foodbank.hivelotto.co.uk");
                addTo_ipAddressObjectArray(debugMode, "Home Page", "age-concern-malling.hivelotto.co.uk");
                addTo_ipAddressObjectArray(debugMode, "Home Page", "mereworth-village-hall.hivelotto.co.uk");
                addTo_ipAddressObjectArray(debugMode, "Home Page", "plaxtol-parish-council.hivelotto.co.uk");
                addTo_ipAddressObjectArray(debugMode, "Home Page", "tonbridge-bowling-club.hivelotto.co.uk");
                // The long run sharing one parent domain ends above. From here texts and hosts
                // vary again call by call.
                addTo_ipAddressObjectArray(debugMode, "Home", "lottery.worldwidecancerresearch.org");
                addTo_ipAddressObjectArray(debugMode, "sunmaker", "sunmaker.com");
                addTo_ipAddressObjectArray(debugMode, "Home", "jackpot.bwin.com");
                addTo_ipAddressObjectArray(debugMode, "Sports", "webgamma.testing.sbtech.com");
                addTo_ipAddressObjectArray(debugMode, "Gold Deluxe", "imperialpalace.fun78.com");
                addTo_ipAddressObjectArray(debugMode, "Gold Deluxe", "imperialpalace.fun122.com");
                addTo_ipAddressObjectArray(debugMode, "Gold Deluxe", "imperialpalace.sport788.com");
                addTo_ipAddressObjectArray(debugMode, "Home Page - 888responsible", "888responsible.com");
                addTo_ipAddressObjectArray(debugMode, "Coral", "responsiblegambling.coral.co.uk");
                addTo_ipAddressObjectArray(debugMode, "Welcome", "ag.fun128.com");
                addTo_ipAddressObjectArray(debugMode, "Knockout", "dev.knockoutbets.com");
                addTo_ipAddressObjectArray(debugMode, "SportScores", "livescore.meridianbet.com");
                addTo_ipAddressObjectArray(debugMode, "Sports", "wapsports.fun122.com");
                addTo_ipAddressObjectArray(debugMode, "Home", "help.bet365.com.au");
                // A long text with letters outside ASCII, passed whole. Its length in .NET counts
                // UTF-16 code units, which for these letters is one per character.
                addTo_ipAddressObjectArray(debugMode, "Desværre blev siden, du prøvede at åbne, ikke fundet", "promo.bwin.dk");
                addTo_ipAddressObjectArray(debugMode, "Hjælp - Generel information - Hvad", "help.bwin.dk");
                addTo_ipAddressObjectArray(debugMode, "Hjem", "help.bet365.dk");
                // Same host as the call above with a different text, so this host is paired with
                // two texts in consecutive calls.
                addTo_ipAddressObjectArray(debugMode, "Home - Info", "help.bet365.dk");
                addTo_ipAddressObjectArray(debugMode, "Soporte : Portal de Ayuda", "ayuda.starvegas.es");
                addTo_ipAddressObjectArray(debugMode, "Inicio", "jackpot.bwin.es");
                addTo_ipAddressObjectArray(debugMode, "Promociones", "extra.bet365.es");
                addTo_ipAddressObjectArray(debugMode, "Inicio", "help.bet365.es");
                addTo_ipAddressObjectArray(debugMode, "Porra", "porra.marcaapuestas.es");
                addTo_ipAddressObjectArray(debugMode, "Tilbud", "extra.bet365.dk");
                addTo_ipAddressObjectArray(debugMode, "Home", "jackpot.bwin.gr");
                addTo_ipAddressObjectArray(debugMode, "Help - General Information - How can I customize my bwin account?", "help.bwin.gr");
                addTo_ipAddressObjectArray(debugMode, "Home", "jackpot.bwin.be");
                addTo_ipAddressObjectArray(debugMode, "Match center", "mc.punchbets.com");
                addTo_ipAddressObjectArray(debugMode, "Easter Egg Hunt", "easteregghunt.silversandscasino.com");
                addTo_ipAddressObjectArray(debugMode, "PCR", "lp.ukcasinoclub.eu");
                addTo_ipAddressObjectArray(debugMode, "Accueil", "jackpot.bwin.fr");
                addTo_ipAddressObjectArray(debugMode, "PMU", "web.babbler.fr");
                // Seven calls give one text to a bare domain and six of its subdomains. The bare
                // domain is passed as a separate call of its own among them.
                addTo_ipAddressObjectArray(debugMode, "Customer Support", "admin.qa.virtuefusion.com");
                addTo_ipAddressObjectArray(debugMode, "Customer Support", "qa.virtuefusion.com");
                addTo_ipAddressObjectArray(debugMode, "Customer Support", "virtuefusion.com");
                addTo_ipAddressObjectArray(debugMode, "Customer Support", "admin.test.virtuefusion.com");
                addTo_ipAddressObjectArray(debugMode, "Customer Support", "test.virtuefusion.com");
                addTo_ipAddressObjectArray(debugMode, "Customer Support", "admin-it.virtuefusion.com");
                addTo_ipAddressObjectArray(debugMode, "Customer Support", "admin.virtuefusion.com");
                addTo_ipAddressObjectArray(debugMode, "Careers", "scientificgames.com");
                // From here many calls come in twos: a subdomain, then its bare parent domain,
                // with the same text. Both forms are passed explicitly rather than one being
                // derived from the other.
                addTo_ipAddressObjectArray(debugMode, "affiliate Program", "affiliates.casinowin.com");
                addTo_ipAddressObjectArray(debugMode, "affiliate Program", "casinowin.com");
                addTo_ipAddressObjectArray(debugMode, "Player Support | Portal", "support.canplaycasino.com");
                addTo_ipAddressObjectArray(debugMode, "Support Home page", "helpcenter.paddypower.com");
                addTo_ipAddressObjectArray(debugMode, "affiliate Program", "affiliatehub.skybet.com");
                addTo_ipAddressObjectArray(debugMode, "affiliate Program", "skybet.com");
                addTo_ipAddressObjectArray(debugMode, "affiliate Program", "affiliates.188bet.com");
                addTo_ipAddressObjectArray(debugMode, "Betfair Responsible Gambling – Responsible Gambling", "responsiblegambling.betfair.com");
                addTo_ipAddressObjectArray(debugMode, "Betfair Responsible Gambling – Responsible Gambling", "betfair.com");
                addTo_ipAddressObjectArray(debugMode, "Support Home Page", "support.paddypower.com");
                // Here the bare domain follows its subdomain. Two calls further on, the same bare
                // domain is passed again with a different text, so it appears with two texts.
                addTo_ipAddressObjectArray(debugMode, "Support Home Page", "paddypower.com");
                addTo_ipAddressObjectArray(debugMode, "Responsible Gaming - Paddy Power", "responsiblegaming.paddypower.com");
                addTo_ipAddressObjectArray(debugMode, "Responsible Gaming - Paddy Power", "paddypower.com");
                addTo_ipAddressObjectArray(debugMode, "Casino Splendido - Responsible Gaming App", "images.casinosplendido.com");
                addTo_ipAddressObjectArray(debugMode, "Casino Splendido - Responsible Gaming App", "casinosplendido.com");
                addTo_ipAddressObjectArray(debugMode, "affiliate Program", "affiliates.casinoluck.com");
                addTo_ipAddressObjectArray(debugMode, "affiliate Program", "casinoluck.com");
                addTo_ipAddressObjectArray(debugMode, "affiliate Program", "partners.parimatch.com");
                addTo_ipAddressObjectArray(debugMode, "affiliate Program", "parimatch.com");
                // This repeats a pair passed a dozen calls earlier, text and host alike. The next
                // call pairs that host's bare parent domain with the same text.
                addTo_ipAddressObjectArray(debugMode, "affiliate Program", "affiliates.188bet.com");
                addTo_ipAddressObjectArray(debugMode, "affiliate Program", "188bet.com");
                // Both hosts of an earlier pair come back here with a different text. Each of them
                // now appears in this block with two texts, one per call.
                addTo_ipAddressObjectArray(debugMode, "Affiliate Hub", "affiliatehub.skybet.com");
                addTo_ipAddressObjectArray(debugMode, "Affiliate Hub", "skybet.com");
                addTo_ipAddressObjectArray(debugMode, "All Categories", "community.skypoker.com");
                addTo_ipAddressObjectArray(debugMode, "All Categories", "skypoker.com");
                addTo_ipAddressObjectArray(debugMode, "affiliate Program", "tracking.supercasino.com");
                addTo_ipAddressObjectArray(debugMode, "affiliate Program", "supercasino.com");
                addTo_ipAddressObjectArray(debugMode, "affiliate Program", "affiliates.tombola.co.uk");
                addTo_ipAddressObjectArray(debugMode, "affiliate Program", "tombola.co.uk");
                addTo_ipAddressObjectArray(debugMode, "Matchbook", "developers.matchbook.com");
                addTo_ipAddressObjectArray(debugMode, "Matchbook", "matchbook.com");
                addTo_ipAddressObjectArray(debugMode, "Responsible Gambling - Ladbrokes", "responsiblegambling.ladbrokes.com");
                addTo_ipAddressObjectArray(debugMode, "Responsible Gambling - Ladbrokes", "ladbrokes.com");
                addTo_ipAddressObjectArray(debugMode, "Untitled Document", "store.sisal.it");
                addTo_ipAddressObjectArray(debugMode, "Untitled Document", "sisal.it");
                addTo_ipAddressObjectArray(debugMode, "affiliate Program", "tracking.jackpot247.com");
                addTo_ipAddressObjectArray(debugMode, "affiliate Program", "jackpot247.com");
                addTo_ipAddressObjectArray(debugMode, "Secure Site", "secure1.77711.eu");
                addTo_ipAddressObjectArray(debugMode, "Welcome", "stargames.ca");
                addTo_ipAddressObjectArray(debugMode, "Login", "goplay444.com");
                addTo_ipAddressObjectArray(debugMode, "Login", "my247wager.com");
                addTo_ipAddressObjectArray(debugMode, "Inizio", "it.bingometropoli.com");
                addTo_ipAddressObjectArray(debugMode, "Login page", "tegbo.totalegame.net");
                addTo_ipAddressObjectArray(debugMode, "MEMBER LOGIN", "engine.mybcasino.ag");
                // The long text includes commas, and it is passed as one argument. The same pair
                // appears again near the end of the block.
                addTo_ipAddressObjectArray(debugMode, "Bitcoin Live Casino and Sportsbook, Anonymous and Instant Payouts", "betbit.com");
                addTo_ipAddressObjectArray(debugMode, "Comet", "cometsportsbook.com");
                addTo_ipAddressObjectArray(debugMode, "Dark Slot", "darkslot.com");
                addTo_ipAddressObjectArray(debugMode, "Casinoglobal.info", "ru.casinoglobal.info");
                addTo_ipAddressObjectArray(debugMode, "OPC", "prime03.com");
                addTo_ipAddressObjectArray(debugMode, "Home", "starcasino.be");
                addTo_ipAddressObjectArray(debugMode, "Start", "casinocosmopol.se");
                addTo_ipAddressObjectArray(debugMode, "BingoSlottet.dk – Spil gratis bingo og vind kontanter", "bingoslottet.dk");
                addTo_ipAddressObjectArray(debugMode, "Welcome", "poppyraffle.org.uk");
                addTo_ipAddressObjectArray(debugMode, "Welcome", "blindveteransraffle.org.uk");
                addTo_ipAddressObjectArray(debugMode, "Homepage -", "extremelivegaming.com");
                addTo_ipAddressObjectArray(debugMode, "Knockout", "knockoutbets.com");
                addTo_ipAddressObjectArray(debugMode, "Welcome", "worldhorsewelfareraffle.org");
                addTo_ipAddressObjectArray(debugMode, "Welcome", "raffle.bhf.org.uk");
                addTo_ipAddressObjectArray(debugMode, "Join", "veteransfoundation.org.uk");
                // Same host as an earlier call whose text differs only in its first letter's case.
                // string.Equals and == in .NET compare ordinally and case-sensitively by default,
                // so these are two distinct text values unless the comparison used after the call
                // says otherwise.
                addTo_ipAddressObjectArray(debugMode, "Sunmaker", "sunmaker.com");
                addTo_ipAddressObjectArray(debugMode, "Home", "thunderluck.com");
                addTo_ipAddressObjectArray(debugMode, "Forside", "predictions.dk");
                addTo_ipAddressObjectArray(debugMode, ".:: WebMail99.com ::.", "webmail99.com");
                addTo_ipAddressObjectArray(debugMode, "Home Page", "playmatch.biz");
                // This repeats, text and host alike, a pair passed much earlier. Several of the
                // calls that follow also repeat earlier pairs.
                addTo_ipAddressObjectArray(debugMode, "premium", "premium.com");
                addTo_ipAddressObjectArray(debugMode, "Βοήθεια", "help.bet365.com.cy");
                addTo_ipAddressObjectArray(debugMode, "Help Center", "help-center.bet3000.de");
                addTo_ipAddressObjectArray(debugMode, "Livescores", "livescore.bet3000.com");
                // This repeats a pair passed earlier in the block. The two calls after it repeat
                // another pair of earlier calls under one parent domain.
                addTo_ipAddressObjectArray(debugMode, "Promotions", "extra.bet365.com.au");
                addTo_ipAddressObjectArray(debugMode, "affiliate Program", "login.savoybetting.com");
                addTo_ipAddressObjectArray(debugMode, "game", "static-prod.bfgames.com");
                addTo_ipAddressObjectArray(debugMode, "Torget", "eksperten.rikstoto.no");
                addTo_ipAddressObjectArray(debugMode, "Logg inn", "kommweb.rikstoto.no");
                addTo_ipAddressObjectArray(debugMode, "Login / Sign Up | Customer Support", "dashboard.playbetr.com");
                addTo_ipAddressObjectArray(debugMode, "Login / Sign Up | Customer Support", "manage.playbetr.com");
                addTo_ipAddressObjectArray(debugMode, "Platform Backoffice", "back.betmotion.com");
                addTo_ipAddressObjectArray(debugMode, "Pritunl Zero", "bo.bestbet.com");
                addTo_ipAddressObjectArray(debugMode, "Promozioni", "extra.bet365.it");
                // Same host as the call above, with a different text. The call above repeats an
                // earlier pair, so this host is passed three times in all across the block.
                addTo_ipAddressObjectArray(debugMode, "Home", "extra.bet365.it");
                addTo_ipAddressObjectArray(debugMode, "affiliate Program", "partners.platincasino.com");
                addTo_ipAddressObjectArray(debugMode, "Control", "control.playbet.com");
                // This repeats a pair passed earlier, text and host alike.
                addTo_ipAddressObjectArray(debugMode, "Inizio", "it.bingometropoli.com");
                // More Cyrillic and accented texts follow, each a plain literal with the same
                // source-encoding caveat.
                addTo_ipAddressObjectArray(debugMode, "Главная", "bet-ru.ru");
                addTo_ipAddressObjectArray(debugMode, "Acasă", "onlinepoker.ro");
                // Three consecutive calls pair one host with three different Cyrillic texts.
                // Dropping the host means deleting all three calls.
                addTo_ipAddressObjectArray(debugMode, "Новинки", "onlinecasinoadmirall.com");
                addTo_ipAddressObjectArray(debugMode, "Столы", "onlinecasinoadmirall.com");
                addTo_ipAddressObjectArray(debugMode, "Лотереи", "onlinecasinoadmirall.com");
                // The last four calls each repeat a pair passed earlier in the block, text and
                // host alike. None of them adds a new host, and if any earlier call throws, these
                // are skipped with the rest.
                addTo_ipAddressObjectArray(debugMode, "Bitcoin Live Casino and Sportsbook, Anonymous and Instant Payouts", "betbit.com");
                addTo_ipAddressObjectArray(debugMode, "Evolution", "evolution.com");
                addTo_ipAddressObjectArray(debugMode, "index", "pokerinvenice.beepworld.it");
                addTo_ipAddressObjectArray(debugMode, "Home", "acereveal.com");

            }
            catch (Exception e)
            {
                // Any exception from the calls above ends up here, and the list is left holding
                // whatever was added before the failure. The report passes the method name, the
                // literal "subProcedureName", "0", the exception message, the HResult as text, and
                // "none". The method then returns normally, so the caller cannot tell a partial
                // load from a full one.
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, e.Message, e.HResult.ToString(), "none");
            }


        }
    }
}
