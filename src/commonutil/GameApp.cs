/*
 * Builds an in-memory list of dotted, reverse-domain-style name strings. One static method appends
 * each string to one shared static list, in the order written, and other code can then read or
 * search that list. The list starts empty when the class's static fields are initialized. The
 * method only adds to it and never clears it, so it has to run once before anyone reads the list;
 * a second call adds every string again. Matching against the list is whole-string, case-sensitive
 * equality. Many strings are added more than once, so Count is larger than the number of distinct
 * names.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Encodings.Web;

namespace MultiScreen.velvilix.commonutil
{
        /// <summary>
        /// Declared without an access modifier, so the class is internal to its assembly. It is not
        /// marked static, so instances can be created, but an instance has no state of its own: the
        /// field and the method shown here are both static and are reached through the class name.
        /// </summary>
        class GameApp
        {
            /// <summary>
            /// Adds each name with one List.Add call per line, so when it returns the list holds
            /// the strings in exactly the order of the calls below, repeats included. It returns
            /// nothing and checks nothing. List&lt;T&gt; is not synchronized, so this call should
            /// finish before any other thread reads or enumerates the list. An enumeration that
            /// overlaps an Add can throw InvalidOperationException.
            /// </summary>
            static public void initGAMEList()
            {
                // This first Add puts its string at index 0. List<string>.Contains and IndexOf
                // scan from index 0 upward, so strings near the top are found after fewer
                // comparisons. For any string that is added twice, IndexOf reports the earlier
                // position.
                LOCAL_GAME_IMAGE_MAP.Add("com.miHoYo.Yuanshen");

                // Only the form with the trailing .velvilix segment is added here. The same name
                // without that last segment appears nowhere in the list, so a lookup for the
                // shorter name returns false.
                LOCAL_GAME_IMAGE_MAP.Add("com.youzu.hyld.velvilix");

                // This string ends with the same two segments as an entry added much further down,
                // but the two differ as whole strings. Each matches only itself, and a lookup for
                // either one never finds the other.
                LOCAL_GAME_IMAGE_MAP.Add("com.tencent.tmgp.supercell.brawlstars");

                LOCAL_GAME_IMAGE_MAP.Add("com.tencent.pocket");

                // This exact string is added again near the end of the method, so the list holds
                // two copies. IndexOf returns this index and LastIndexOf returns the later one. A
                // single List.Remove deletes only this first copy, so Contains still returns true
                // afterwards; removing every copy needs RemoveAll or repeated Remove calls.
                LOCAL_GAME_IMAGE_MAP.Add("com.tencent.tmgp.cod");

                LOCAL_GAME_IMAGE_MAP.Add("com.tencent.KiHan");

                // Contains compares the query with each entry in turn using the default string
                // equality. A lookup that fails therefore walks the whole list, and every extra
                // entry, repeats included, adds one comparison to such a miss.
                LOCAL_GAME_IMAGE_MAP.Add("com.wepie.snake.tencent");

                LOCAL_GAME_IMAGE_MAP.Add("com.tencent.tmgp.projectg");

                LOCAL_GAME_IMAGE_MAP.Add("com.tencent.gwgo");

                // Each of these names is its own entry. Under default string equality,
                // "com.netease.mrzh" does not match "com.netease.mrzh.aligames" or
                // "com.netease.mrzh.velvilix", so every variant a phone may report has to be
                // listed on its own.
                LOCAL_GAME_IMAGE_MAP.Add("com.netease.mrzh.velvilix");

                LOCAL_GAME_IMAGE_MAP.Add("com.netease.mrzh.aligames");

                // The base name is added after its two suffixed forms, so its index is higher than
                // theirs. Order has no effect on Contains; it only changes the positions reported
                // by IndexOf and the order in which a foreach over the list yields the strings.
                LOCAL_GAME_IMAGE_MAP.Add("com.netease.mrzh");

                // Here the base name comes before its suffixed forms, the reverse of the order
                // used just above. Nothing in this method depends on either order.
                LOCAL_GAME_IMAGE_MAP.Add("com.netease.wxzc");

                LOCAL_GAME_IMAGE_MAP.Add("com.netease.wxzc.velvilix");

                LOCAL_GAME_IMAGE_MAP.Add("com.netease.wxzc.aligames");

                LOCAL_GAME_IMAGE_MAP.Add("com.tencent.lzhx");

                LOCAL_GAME_IMAGE_MAP.Add("com.superevilmegacorp.game.velvilix");

                LOCAL_GAME_IMAGE_MAP.Add("com.yingxiong.dfzj.hero");

                // Of these two similar names, only these exact forms are present. The unsuffixed
                // form of this one and a suffixed form of the previous one are not added, so
                // lookups for them return false.
                LOCAL_GAME_IMAGE_MAP.Add("com.yingxiong.dftk.velvilix");

                LOCAL_GAME_IMAGE_MAP.Add("com.garena.game.fctw");

                LOCAL_GAME_IMAGE_MAP.Add("com.tencent.af");

                LOCAL_GAME_IMAGE_MAP.Add("com.netease.moba");

                LOCAL_GAME_IMAGE_MAP.Add("com.netease.moba.velvilix");

                LOCAL_GAME_IMAGE_MAP.Add("com.tencent.tmgp.kaopu.jzpaj");

                LOCAL_GAME_IMAGE_MAP.Add("com.aligames.kuang.kybc.velvilix");

                LOCAL_GAME_IMAGE_MAP.Add("com.aligames.kuang.kybc");

                // Three forms of one base name are added back to back. Each is a separate element,
                // so removing any one of them leaves the other two in place and still matchable.
                LOCAL_GAME_IMAGE_MAP.Add("com.aligames.kuang.kybc.aligames");

                LOCAL_GAME_IMAGE_MAP.Add("com.tencent.tmgp.jxqy");

                LOCAL_GAME_IMAGE_MAP.Add("com.tencent.crossgate");

                LOCAL_GAME_IMAGE_MAP.Add("com.sofunny.Sausage");

                LOCAL_GAME_IMAGE_MAP.Add("com.blizzard.wtcg.hearthstone");

                LOCAL_GAME_IMAGE_MAP.Add("com.tencent.tmgp.WePop");

                LOCAL_GAME_IMAGE_MAP.Add("com.ilongyuan.autochess.ly_pre");

                LOCAL_GAME_IMAGE_MAP.Add("com.netease.lztg");

                LOCAL_GAME_IMAGE_MAP.Add("com.netease.lztg.velvilix");

                // This is another form of the base name two lines up, differing only in its final
                // segment. The four consecutive strings that start at that base name are
                // independent entries, and none of them matches another.
                LOCAL_GAME_IMAGE_MAP.Add("com.netease.lztg.huawei");

                LOCAL_GAME_IMAGE_MAP.Add("com.netease.lztg.aligames");

                // This string contains the same segment as the group above but has a different
                // prefix. Because matching is by whole string, the list treats it as unrelated to
                // that group.
                LOCAL_GAME_IMAGE_MAP.Add("com.tencent.tmpg.yongyong.lztg");

                // The next string is this one with two more characters appended. String equality
                // does not treat a prefix as a match, so each of the two needs its own entry to be
                // found.
                LOCAL_GAME_IMAGE_MAP.Add("com.tencent.tmgp.sgame");

                LOCAL_GAME_IMAGE_MAP.Add("com.tencent.tmgp.sgamece");

                LOCAL_GAME_IMAGE_MAP.Add("com.netease.hyxd.velvilix");

                // This string is added again later in the method and the list keeps both copies.
                // Code that counts or indexes entries sees the name twice, while the result of
                // Contains is the same as with one copy.
                LOCAL_GAME_IMAGE_MAP.Add("com.netease.hyxd.aligames");
              
                // The base name is placed after its two suffixed forms, and one of those forms
                // gets a second copy near the end of the method, so this group ends up with four
                // elements for three distinct strings.
                LOCAL_GAME_IMAGE_MAP.Add("com.netease.hyxd");

                LOCAL_GAME_IMAGE_MAP.Add("com.tencent.tmgp.speedmobile");

                LOCAL_GAME_IMAGE_MAP.Add("com.happyelements.AndroidAnimal");

                LOCAL_GAME_IMAGE_MAP.Add("com.tencent.tmgp.pubgmhd");

                LOCAL_GAME_IMAGE_MAP.Add("com.tencent.tmgp.cf");

                LOCAL_GAME_IMAGE_MAP.Add("com.netease.zjz.velvilix");

                LOCAL_GAME_IMAGE_MAP.Add("com.netease.zjz");

                LOCAL_GAME_IMAGE_MAP.Add("com.tencent.tmgp.pubgm");

                LOCAL_GAME_IMAGE_MAP.Add("com.tencent.shootgame");

                LOCAL_GAME_IMAGE_MAP.Add("com.miHoYo.bh3.uc");

                LOCAL_GAME_IMAGE_MAP.Add("com.netease.wyclx.velvilix");

                LOCAL_GAME_IMAGE_MAP.Add("com.netease.wyclx");

                LOCAL_GAME_IMAGE_MAP.Add("com.netease.dwrg.velvilix");

                LOCAL_GAME_IMAGE_MAP.Add("com.netease.dwrg");

                LOCAL_GAME_IMAGE_MAP.Add("com.netease.dwrg.aligames");

                // A second entry further down differs from this one only by extra characters
                // inside its second-to-last segment. The two never match each other, and each is
                // found only by its own exact spelling.
                LOCAL_GAME_IMAGE_MAP.Add("com.netease.idv.googleplay");

                LOCAL_GAME_IMAGE_MAP.Add("com.netease.lx12.velvilix");

                LOCAL_GAME_IMAGE_MAP.Add("com.netease.lx12");

                LOCAL_GAME_IMAGE_MAP.Add("com.cmge.ssjd.velvilix");

                LOCAL_GAME_IMAGE_MAP.Add("com.cmge.ssjd");

                LOCAL_GAME_IMAGE_MAP.Add("com.tencent.tmgp.ffom");

                LOCAL_GAME_IMAGE_MAP.Add("com.joym.legendhero.velvilix");

                LOCAL_GAME_IMAGE_MAP.Add("com.joym.legendhero");

                LOCAL_GAME_IMAGE_MAP.Add("com.yaowan.dfh3.velvilix");

                LOCAL_GAME_IMAGE_MAP.Add("com.yaowan.dfh3");

                LOCAL_GAME_IMAGE_MAP.Add("com.netease.dhxy");

                LOCAL_GAME_IMAGE_MAP.Add("com.jiguang.dtszj.velvilix");

                LOCAL_GAME_IMAGE_MAP.Add("com.jiguang.dtszj");

                LOCAL_GAME_IMAGE_MAP.Add("com.playcrab.dazhangmen2.velvilix");

                LOCAL_GAME_IMAGE_MAP.Add("com.playcrab.dazhangmen2");

                // This string is added a second time later, outside the long repeated run, so it
                // sits at two unrelated positions. Building a HashSet<string> from the list would
                // collapse the two copies into one.
                LOCAL_GAME_IMAGE_MAP.Add("com.kiloo.subwaysurf");

                LOCAL_GAME_IMAGE_MAP.Add("com.mars.fkdqq.velvilix");

                LOCAL_GAME_IMAGE_MAP.Add("com.mars.fkdqq");

                // The final segment here is in capitals. List<string> uses ordinal, case-sensitive
                // comparison by default, so a query must use exactly this casing to match; an
                // all-lowercase query returns false.
                LOCAL_GAME_IMAGE_MAP.Add("com.yodo1.rodeo.YODO1");

                LOCAL_GAME_IMAGE_MAP.Add("com.yodo1.ctr2.DSYD_01");

                LOCAL_GAME_IMAGE_MAP.Add("com.moli.minigame.hole.velvilix");

                LOCAL_GAME_IMAGE_MAP.Add("com.moli.minigame.hole");

                LOCAL_GAME_IMAGE_MAP.Add("com.sgw.hlbyr.velvilix");

                LOCAL_GAME_IMAGE_MAP.Add("com.sgw.hlbyr");

                LOCAL_GAME_IMAGE_MAP.Add("com.anzhuojpzmg.ckhd.velvilix");

                LOCAL_GAME_IMAGE_MAP.Add("com.anzhuojpzmg.ckhd");

                LOCAL_GAME_IMAGE_MAP.Add("com.netease.stzb.velvilix");

                LOCAL_GAME_IMAGE_MAP.Add("com.netease.stzb");

                LOCAL_GAME_IMAGE_MAP.Add("com.ledou.mhhy");

                LOCAL_GAME_IMAGE_MAP.Add("com.ledou.mhjy.velvilix");

                LOCAL_GAME_IMAGE_MAP.Add("com.ledou.mhjy");

                LOCAL_GAME_IMAGE_MAP.Add("com.netease.my");

                LOCAL_GAME_IMAGE_MAP.Add("com.ea.simcitymobile.velvilix");

                LOCAL_GAME_IMAGE_MAP.Add("com.ea.simcitymobile");

                LOCAL_GAME_IMAGE_MAP.Add("com.legu.homm.velvilix");

                LOCAL_GAME_IMAGE_MAP.Add("com.legu.homm");

                LOCAL_GAME_IMAGE_MAP.Add("com.bf.sgs.hdexp.velvilix");

                LOCAL_GAME_IMAGE_MAP.Add("com.bf.sgs.hdexp");

                // This string is also added again further down, between two strings of the second
                // run. That copy's index is much higher, which matters only to code that reads
                // positions, such as IndexOf against LastIndexOf.
                LOCAL_GAME_IMAGE_MAP.Add("com.imangi.templerun2");

                LOCAL_GAME_IMAGE_MAP.Add("com.netease.wdsj.yyxx.velvilix");

                LOCAL_GAME_IMAGE_MAP.Add("com.netease.wdsj.yyxx");

                LOCAL_GAME_IMAGE_MAP.Add("com.leqi.buyu.velvilix");

                LOCAL_GAME_IMAGE_MAP.Add("com.leqi.buyu");

                LOCAL_GAME_IMAGE_MAP.Add("com.netease.onmyoji");

                LOCAL_GAME_IMAGE_MAP.Add("com.netease.zmq.velvilix");

                LOCAL_GAME_IMAGE_MAP.Add("com.netease.zmq");

                LOCAL_GAME_IMAGE_MAP.Add("com.popcap.pvz2cthdnby");

                LOCAL_GAME_IMAGE_MAP.Add("com.riotgames.league.wildrift");

                LOCAL_GAME_IMAGE_MAP.Add("com.riotgames.league.wildrifttw");

                LOCAL_GAME_IMAGE_MAP.Add("com.miHoYo.GenshinImpact");

                LOCAL_GAME_IMAGE_MAP.Add("com.rekoo.pubgm");

                // A second copy of this string is added near the start of the long repeated run
                // below, right after that run's opening strings. So the list contains it twice
                // even though it lies outside the run that is repeated.
                LOCAL_GAME_IMAGE_MAP.Add("com.studiowildcard.wardrumstudios.ark");

                LOCAL_GAME_IMAGE_MAP.Add("com.studiowildcard.wardrumstudios.ark.ncr");

                // A second copy of this string appears near the very end of the method. After
                // initGAMEList returns, Contains finds this first copy, and only LastIndexOf
                // reaches the later one.
                LOCAL_GAME_IMAGE_MAP.Add("com.hypergryph.arknights");

                // This string is added again partway through the second run, between two strings
                // that are otherwise copied in order. The repeated run is therefore not an exact
                // copy of the first one.
                LOCAL_GAME_IMAGE_MAP.Add("com.netmarble.mherosgb");

                LOCAL_GAME_IMAGE_MAP.Add("com.tencent.tmgp.mff");

                LOCAL_GAME_IMAGE_MAP.Add("com.garena.game.kgtw");

                LOCAL_GAME_IMAGE_MAP.Add("com.garena.game.kgsam");

                LOCAL_GAME_IMAGE_MAP.Add("com.ngame.allstar.eu");

                LOCAL_GAME_IMAGE_MAP.Add("com.tencent.ngame.chty");

                LOCAL_GAME_IMAGE_MAP.Add("com.garena.game.kgid");

                LOCAL_GAME_IMAGE_MAP.Add("com.garena.game.kgvn");

                LOCAL_GAME_IMAGE_MAP.Add("com.garena.game.kgvntest");

                LOCAL_GAME_IMAGE_MAP.Add("com.garena.game.kgth");

                LOCAL_GAME_IMAGE_MAP.Add("com.netmarble.penta");

                LOCAL_GAME_IMAGE_MAP.Add("com.epicgames.fortnite");

                // This string is added once more near the end of the method. The next string
                // begins with this one, but that does not make either match the other under
                // whole-string equality.
                LOCAL_GAME_IMAGE_MAP.Add("com.tencent.ig");

                LOCAL_GAME_IMAGE_MAP.Add("com.tencent.iglite");

                LOCAL_GAME_IMAGE_MAP.Add("com.pubg.krmobile");

                LOCAL_GAME_IMAGE_MAP.Add("com.netease.chiji");

                // This string and the next two share all but their last characters, and the fourth
                // string after them uses a different prefix. All four are independent entries.
                LOCAL_GAME_IMAGE_MAP.Add("com.miHoYo.bh3rdJP");

                LOCAL_GAME_IMAGE_MAP.Add("com.miHoYo.bh3oversea");

                LOCAL_GAME_IMAGE_MAP.Add("com.miHoYo.bh3tw");

                LOCAL_GAME_IMAGE_MAP.Add("com.tencent.tmgp.bh3");

                LOCAL_GAME_IMAGE_MAP.Add("com.netease.ko");

                LOCAL_GAME_IMAGE_MAP.Add("com.netease.rs");

                LOCAL_GAME_IMAGE_MAP.Add("com.tencent.tmgp.cfmnac");

                LOCAL_GAME_IMAGE_MAP.Add("com.stove.cfm.google");

                // This string starts with the same characters as a base name added above, followed
                // directly by two more letters with no dot in between. Ordinal equality treats it
                // as a different string, so neither lookup finds the other.
                LOCAL_GAME_IMAGE_MAP.Add("com.netease.hyxdtw");

                LOCAL_GAME_IMAGE_MAP.Add("com.squareenixmontreal.hitmansniperandroid");

                LOCAL_GAME_IMAGE_MAP.Add("com.fungames.sniper3d");

                // This string is added again later, inserted into the second run just before the
                // string that follows it in sorted order. The list stays unsorted either way,
                // because Add always appends at the end.
                LOCAL_GAME_IMAGE_MAP.Add("com.nianticlabs.pokemongo");

                LOCAL_GAME_IMAGE_MAP.Add("com.netease.idv_tw.googleplay");

                // This and the next three strings differ only in one digit. List.Contains does no
                // pattern matching, so each has to be listed on its own. The last of the four is
                // added a second time near the end of the method.
                LOCAL_GAME_IMAGE_MAP.Add("com.t2ksports.nba2k17and");

                LOCAL_GAME_IMAGE_MAP.Add("com.t2ksports.nba2k18and");

                LOCAL_GAME_IMAGE_MAP.Add("com.t2ksports.nba2k19and");

                LOCAL_GAME_IMAGE_MAP.Add("com.t2ksports.nba2k20and");

                LOCAL_GAME_IMAGE_MAP.Add("com.mobile.legends");

                LOCAL_GAME_IMAGE_MAP.Add("com.gm99.qh");

                LOCAL_GAME_IMAGE_MAP.Add("com.gameloft.android.ANMP.GloftASHM");

                LOCAL_GAME_IMAGE_MAP.Add("com.punch.realfist.boxingfightinggame");

                LOCAL_GAME_IMAGE_MAP.Add("com.ubisoft.assassinscreed.identity");

                // A later Add repeats this string inside the second run. Removing it with a single
                // List.Remove would take out only this copy.
                LOCAL_GAME_IMAGE_MAP.Add("com.Zonmob.Stickman.FightingGames.ShadowOfDeath");

                LOCAL_GAME_IMAGE_MAP.Add("com.bandainamcogames.dbzdokkanww");

                LOCAL_GAME_IMAGE_MAP.Add("com.rockstargames.gtasa");

                LOCAL_GAME_IMAGE_MAP.Add("com.garena.game.hdltw");

                LOCAL_GAME_IMAGE_MAP.Add("com.minitech.miniworld");

                LOCAL_GAME_IMAGE_MAP.Add("com.airfightwar.thunderbattle");

                LOCAL_GAME_IMAGE_MAP.Add("com.h8games.helixjump");

                LOCAL_GAME_IMAGE_MAP.Add("com.dts.freefireth");

                LOCAL_GAME_IMAGE_MAP.Add("com.ChillyRoom.DungeonShooter");

                LOCAL_GAME_IMAGE_MAP.Add("com.xchange.JumpBall");

                LOCAL_GAME_IMAGE_MAP.Add("com.supercell.clashofclans");

                LOCAL_GAME_IMAGE_MAP.Add("com.supercell.clashroyale");

                // Not every string begins with the same first segment: this one and several
                // further down start differently. The list has no common leading segment that
                // callers can rely on.
                LOCAL_GAME_IMAGE_MAP.Add("jp.konami.pesam");

                LOCAL_GAME_IMAGE_MAP.Add("com.ea.gp.fifamobile");

                // This string differs from several others in the list only by a few capital
                // letters in its last segment. Since comparison is ordinal, each of them is
                // matched only by its exact casing.
                LOCAL_GAME_IMAGE_MAP.Add("com.gameloft.android.ANMP.GloftA9HM");

                LOCAL_GAME_IMAGE_MAP.Add("com.gameloft.android.ANMP.GloftA8HM");

                LOCAL_GAME_IMAGE_MAP.Add("com.ea.game.simcitymobile_row");

                LOCAL_GAME_IMAGE_MAP.Add("com.ea.gp.nbamobile");

                // This string is added a second time in the second run, where it sits next to
                // strings that share its prefix. The list therefore holds two copies.
                LOCAL_GAME_IMAGE_MAP.Add("com.rovio.baba");

                LOCAL_GAME_IMAGE_MAP.Add("com.rovio.angrybirds");

                LOCAL_GAME_IMAGE_MAP.Add("com.rovio.angrybirdsspaceHD");

                // A shorter string that is a prefix of this one is added separately further down.
                // The two are different entries, and neither lookup finds the other.
                LOCAL_GAME_IMAGE_MAP.Add("com.rovio.angrybirdsstarwars.ads.iap");

                LOCAL_GAME_IMAGE_MAP.Add("com.rovio.angrybirdsstarwarsii.ads");

                LOCAL_GAME_IMAGE_MAP.Add("com.rovio.gold");

                LOCAL_GAME_IMAGE_MAP.Add("com.gameloft.android.ANMP.GloftM5HM");

                LOCAL_GAME_IMAGE_MAP.Add("com.ea.game.pvzfree_row");

                LOCAL_GAME_IMAGE_MAP.Add("com.igg.android.lordsmobile");

                LOCAL_GAME_IMAGE_MAP.Add("com.racergame.cityracing3dck");

                LOCAL_GAME_IMAGE_MAP.Add("com.bitmango.rolltheballunrollme");

                LOCAL_GAME_IMAGE_MAP.Add("com.king.candycrushsaga");

                // A second copy of this string is slipped into the second run later on, so Count
                // includes it twice.
                LOCAL_GAME_IMAGE_MAP.Add("com.ea.games.r3_row");

                LOCAL_GAME_IMAGE_MAP.Add("com.gameloft.android.ANMP.GloftZSHM");

                LOCAL_GAME_IMAGE_MAP.Add("com.gameloft.android.ANMP.GloftDMHM");

                LOCAL_GAME_IMAGE_MAP.Add("com.more.dayzsurvival.gp");

                LOCAL_GAME_IMAGE_MAP.Add("com.rsg.heroesevolved");

                LOCAL_GAME_IMAGE_MAP.Add("com.archbears.bs");

                LOCAL_GAME_IMAGE_MAP.Add("com.netease.g78na.tw");

                LOCAL_GAME_IMAGE_MAP.Add("com.ea.game.nfs14_row");

                LOCAL_GAME_IMAGE_MAP.Add("com.sofunny.Chicken");

                LOCAL_GAME_IMAGE_MAP.Add("com.milux.rolltheball");

                LOCAL_GAME_IMAGE_MAP.Add("com.wikia.singlewikia.clashofclans");

                LOCAL_GAME_IMAGE_MAP.Add("com.wikia.singlewikia.angrybirds");

                LOCAL_GAME_IMAGE_MAP.Add("com.tencent.tmgp.supercell.clashroyale");

                LOCAL_GAME_IMAGE_MAP.Add("com.ea.games.nfs13_na");

                // This string opens a long run, ending just before the group of six strings that
                // are added only once. The method adds the whole run a second time later, in the
                // same relative order, starting again from this same string. Every string in the
                // run ends up with at least two copies.
                LOCAL_GAME_IMAGE_MAP.Add("com.king.solgard");

                LOCAL_GAME_IMAGE_MAP.Add("com.os.airforce");

                LOCAL_GAME_IMAGE_MAP.Add("com.miniclip.eightballpool");

                LOCAL_GAME_IMAGE_MAP.Add("com.balysv.loop");

                LOCAL_GAME_IMAGE_MAP.Add("com.tuesdayquest.myplanet");

                LOCAL_GAME_IMAGE_MAP.Add("com.lalapp.waytoslay");

                LOCAL_GAME_IMAGE_MAP.Add("com.oneworld.ef5.x");

                LOCAL_GAME_IMAGE_MAP.Add("com.hyperbeard.adorablehome");

                LOCAL_GAME_IMAGE_MAP.Add("it.rortos.realflight");

                LOCAL_GAME_IMAGE_MAP.Add("com.supermegaquest.ancestor");

                LOCAL_GAME_IMAGE_MAP.Add("com.blackelement.dronewar_goo");

                LOCAL_GAME_IMAGE_MAP.Add("com.superbitmachine.armajet");

                LOCAL_GAME_IMAGE_MAP.Add("com.leagueofgeeks.armello");

                LOCAL_GAME_IMAGE_MAP.Add("com.rubygames.assassin");

                LOCAL_GAME_IMAGE_MAP.Add("com.msykit.Stg1u");

                LOCAL_GAME_IMAGE_MAP.Add("com.frogmind.badlandbrawl");

                LOCAL_GAME_IMAGE_MAP.Add("com.Dani.Balls");

                LOCAL_GAME_IMAGE_MAP.Add("com.ketchapp.ballz");

                LOCAL_GAME_IMAGE_MAP.Add("com.hutchgames.smashbandits");

                LOCAL_GAME_IMAGE_MAP.Add("com.telltalegames.batman200");

                LOCAL_GAME_IMAGE_MAP.Add("com.halfbrick.boosterraiders");

                LOCAL_GAME_IMAGE_MAP.Add("com.futureplay.battleground");

                // The first segment here differs from most entries as well. The list puts no
                // constraint on the shape of a string: any string can be added and is matched only
                // by an identical one.
                LOCAL_GAME_IMAGE_MAP.Add("fi.bugbyte.battleprequel");

                LOCAL_GAME_IMAGE_MAP.Add("com.vectorunit.purple.googleplay");

                LOCAL_GAME_IMAGE_MAP.Add("com.vectorunit.cobalt.googleplay");

                LOCAL_GAME_IMAGE_MAP.Add("com.luckykat.beatstreet");

                LOCAL_GAME_IMAGE_MAP.Add("com.msykit.Stg1x1g");

                LOCAL_GAME_IMAGE_MAP.Add("com.msykit.Stg1x2g");

                LOCAL_GAME_IMAGE_MAP.Add("br.com.tapps.bidwars2");

                LOCAL_GAME_IMAGE_MAP.Add("com.gk.bladezgg");

                LOCAL_GAME_IMAGE_MAP.Add("no.krillbite.mosaic.blipblop");

                LOCAL_GAME_IMAGE_MAP.Add("com.gameloft.android.ANMP.GloftINHM");

                LOCAL_GAME_IMAGE_MAP.Add("com.ninjakiwi.btdadventuretime");

                LOCAL_GAME_IMAGE_MAP.Add("com.my.ffs.action.bombasticbrothers");

                LOCAL_GAME_IMAGE_MAP.Add("net.froemling.bombsquad");

                LOCAL_GAME_IMAGE_MAP.Add("com.supercell.brawlstars");

                LOCAL_GAME_IMAGE_MAP.Add("com.pikpok.fr.play");

                LOCAL_GAME_IMAGE_MAP.Add("com.sybogames.brim");

                LOCAL_GAME_IMAGE_MAP.Add("com.dawn.gp.dh");

                LOCAL_GAME_IMAGE_MAP.Add("com.playCog.bulletBender");

                LOCAL_GAME_IMAGE_MAP.Add("com.zeptolab.bulletecho.google");

                LOCAL_GAME_IMAGE_MAP.Add("com.blayzegames.iosfps");

                LOCAL_GAME_IMAGE_MAP.Add("com.zeptolab.cats.google");

                LOCAL_GAME_IMAGE_MAP.Add("com.garena.game.codm");

                LOCAL_GAME_IMAGE_MAP.Add("com.tinytouchtales.cardthief");

                LOCAL_GAME_IMAGE_MAP.Add("com.carxtech.carxdr2");

                LOCAL_GAME_IMAGE_MAP.Add("com.kabam.marvelbattle");

                LOCAL_GAME_IMAGE_MAP.Add("com.devsisters.gb");

                LOCAL_GAME_IMAGE_MAP.Add("com.utplus.cosmicwars");

                LOCAL_GAME_IMAGE_MAP.Add("com.generagames.resistance");

                LOCAL_GAME_IMAGE_MAP.Add("mobi.gameguru.crayonepoxy");

                LOCAL_GAME_IMAGE_MAP.Add("com.naturalmotion.customstreetracer2");

                LOCAL_GAME_IMAGE_MAP.Add("com.bitgate.curseofaros");

                LOCAL_GAME_IMAGE_MAP.Add("com.zeptolab.ctr2.f2p.google");

                LOCAL_GAME_IMAGE_MAP.Add("com.zeptolab.ctrm.free.google");

                LOCAL_GAME_IMAGE_MAP.Add("com.halfbrick.dantheman");

                // This string has no segment that looks like a domain prefix. It is stored and
                // compared like every other string, character by character.
                LOCAL_GAME_IMAGE_MAP.Add("zombie.shooting.dead.city");

                LOCAL_GAME_IMAGE_MAP.Add("com.vng.g6.a.zombie");

                LOCAL_GAME_IMAGE_MAP.Add("com.madfingergames.deadtrigger2");

                LOCAL_GAME_IMAGE_MAP.Add("com.glu.deerhunt16");

                LOCAL_GAME_IMAGE_MAP.Add("com.zzoo.dokdo");

                LOCAL_GAME_IMAGE_MAP.Add("com.byril.alchemy");

                LOCAL_GAME_IMAGE_MAP.Add("com.luckykat.doodledunk");

                LOCAL_GAME_IMAGE_MAP.Add("joybits.doodlegod_hd_free2");

                LOCAL_GAME_IMAGE_MAP.Add("com.headupgames.dubdash");

                LOCAL_GAME_IMAGE_MAP.Add("jp.konami.duellinks");

                LOCAL_GAME_IMAGE_MAP.Add("com.Exceed7.DuelOtters");

                LOCAL_GAME_IMAGE_MAP.Add("com.shinybox.smash");

                LOCAL_GAME_IMAGE_MAP.Add("com.auxbrain.egginc");

                LOCAL_GAME_IMAGE_MAP.Add("com.rappidstudios.simulatorbattle");

                LOCAL_GAME_IMAGE_MAP.Add("com.rappidstudios.simulatorbattlephysics");

                LOCAL_GAME_IMAGE_MAP.Add("com.makingfun.mageandminions");

                LOCAL_GAME_IMAGE_MAP.Add("com.herogames.gplay.academy.arena.legend.moba.mobile");

                LOCAL_GAME_IMAGE_MAP.Add("invaders.os.galaxy.space.shooter.attack.classic");

                LOCAL_GAME_IMAGE_MAP.Add("com.overthetopgames.fancypants");

                LOCAL_GAME_IMAGE_MAP.Add("com.noodlecake.farmpunks");

                LOCAL_GAME_IMAGE_MAP.Add("com.waybefore.fastlikeafox");

                LOCAL_GAME_IMAGE_MAP.Add("com.xiaomeng.fategrandorder");

                LOCAL_GAME_IMAGE_MAP.Add("com.square_enix.android_googleplay.FFBEWW");

                LOCAL_GAME_IMAGE_MAP.Add("com.epicactiononline.ffxv.ane");

                LOCAL_GAME_IMAGE_MAP.Add("com.habby.flamingcore");

                LOCAL_GAME_IMAGE_MAP.Add("com.BeresnevGames.Knife");

                LOCAL_GAME_IMAGE_MAP.Add("com.ohbibi.fps");

                LOCAL_GAME_IMAGE_MAP.Add("com.halfbrick.fruitninjafree");

                LOCAL_GAME_IMAGE_MAP.Add("vn.com.hikergames.fpsfreeze");

                LOCAL_GAME_IMAGE_MAP.Add("com.bandainamcoent.gb_asia");

                LOCAL_GAME_IMAGE_MAP.Add("com.edengames.GTSpirit");

                LOCAL_GAME_IMAGE_MAP.Add("com.pixelbite.ga2");

                LOCAL_GAME_IMAGE_MAP.Add("com.toppluva.grandmountain");

                LOCAL_GAME_IMAGE_MAP.Add("com.direlight.grimvalor");

                LOCAL_GAME_IMAGE_MAP.Add("jp.co.taito.groovecoasterzero");

                LOCAL_GAME_IMAGE_MAP.Add("com.mobirix.dragonstone");

                LOCAL_GAME_IMAGE_MAP.Add("com.luckykat.grumpycat");

                LOCAL_GAME_IMAGE_MAP.Add("com.azurgames.gtrtrafficrivals");

                LOCAL_GAME_IMAGE_MAP.Add("com.fancyforce.happywheels");

                LOCAL_GAME_IMAGE_MAP.Add("com.harvest.android.gr");

                LOCAL_GAME_IMAGE_MAP.Add("com.togglegear.game.hexonia");

                LOCAL_GAME_IMAGE_MAP.Add("com.fingersoft.hcr2");

                LOCAL_GAME_IMAGE_MAP.Add("com.ubisoft.hungrydragon");

                LOCAL_GAME_IMAGE_MAP.Add("com.fgol.HungrySharkEvolution");

                LOCAL_GAME_IMAGE_MAP.Add("com.luckykat.icecreamroll");

                LOCAL_GAME_IMAGE_MAP.Add("com.idle.digging");

                LOCAL_GAME_IMAGE_MAP.Add("com.tutapp.idlezombies");

                LOCAL_GAME_IMAGE_MAP.Add("com.prineside.tdi2");

                LOCAL_GAME_IMAGE_MAP.Add("com.wb.goog.injustice.brawler2017");

                LOCAL_GAME_IMAGE_MAP.Add("com.srgstudios.inkinc");

                LOCAL_GAME_IMAGE_MAP.Add("com.lemonjam.intomirror");

                LOCAL_GAME_IMAGE_MAP.Add("com.sidheinteractive.sif.DR");

                LOCAL_GAME_IMAGE_MAP.Add("com.halfbrick.jetpackjoyride");

                LOCAL_GAME_IMAGE_MAP.Add("com.time.trigger");

                LOCAL_GAME_IMAGE_MAP.Add("com.luckykat.kaijurush");

                LOCAL_GAME_IMAGE_MAP.Add("com.paradoxplaza.kopp2");

                LOCAL_GAME_IMAGE_MAP.Add("com.netmarble.kofg");

                LOCAL_GAME_IMAGE_MAP.Add("com.tapanywhere.laseroverload");

                LOCAL_GAME_IMAGE_MAP.Add("com.blust.fivearrows");

                LOCAL_GAME_IMAGE_MAP.Add("com.JESoftware.LastHopeTD");

                LOCAL_GAME_IMAGE_MAP.Add("com.glu.zbs");

                LOCAL_GAME_IMAGE_MAP.Add("com.n3twork.legendary");

                LOCAL_GAME_IMAGE_MAP.Add("com.madfingergames.legends");

                LOCAL_GAME_IMAGE_MAP.Add("com.supertapx.lovedots");

                LOCAL_GAME_IMAGE_MAP.Add("com.asanteegames.magicrampage");

                LOCAL_GAME_IMAGE_MAP.Add("com.youmusic.magictiles");

                LOCAL_GAME_IMAGE_MAP.Add("com.hidea.manorvampire");

                LOCAL_GAME_IMAGE_MAP.Add("com.junesoftware.maskgun");

                LOCAL_GAME_IMAGE_MAP.Add("com.gameloft.android.ANMP.GloftMVHM");

                LOCAL_GAME_IMAGE_MAP.Add("com.ubisoft.mightyquest");

                LOCAL_GAME_IMAGE_MAP.Add("io.anuke.mindustry");

                LOCAL_GAME_IMAGE_MAP.Add("com.edkongames.mobs");

                LOCAL_GAME_IMAGE_MAP.Add("com.wb.goog.mkx");

                LOCAL_GAME_IMAGE_MAP.Add("com.zplay.Mrbow");

                LOCAL_GAME_IMAGE_MAP.Add("com.lionstudios.mrninja");

                LOCAL_GAME_IMAGE_MAP.Add("com.prpr.musedash");

                LOCAL_GAME_IMAGE_MAP.Add("com.gameloft.android.ANMP.GloftPOHM");

                LOCAL_GAME_IMAGE_MAP.Add("com.bitegginc.deflector");

                LOCAL_GAME_IMAGE_MAP.Add("com.blackpanther.ninjaarashi");

                LOCAL_GAME_IMAGE_MAP.Add("com.luckykat.plant");

                LOCAL_GAME_IMAGE_MAP.Add("com.overthetopgames.nyxquest");

                LOCAL_GAME_IMAGE_MAP.Add("com.mobge.Oddmar");

                LOCAL_GAME_IMAGE_MAP.Add("com.dogbytegames.offtheroad");

                // This string has only two dotted segments. Segment count plays no part in
                // lookups; equality alone decides a match.
                LOCAL_GAME_IMAGE_MAP.Add("bubbles.offline");

                LOCAL_GAME_IMAGE_MAP.Add("com.dogbytegames.offroadlegends2");

                LOCAL_GAME_IMAGE_MAP.Add("com.zeptolab.omnommerge.google");

                LOCAL_GAME_IMAGE_MAP.Add("org.openttd.sdl");

                LOCAL_GAME_IMAGE_MAP.Add("fluddokt.opsu.android");

                LOCAL_GAME_IMAGE_MAP.Add("com.joxdev.orbia");

                LOCAL_GAME_IMAGE_MAP.Add("com.namcobandaigames.pacmantournaments");

                LOCAL_GAME_IMAGE_MAP.Add("eu.bandainamcoent.pacman256");

                LOCAL_GAME_IMAGE_MAP.Add("net.apex_designs.payback2");

                LOCAL_GAME_IMAGE_MAP.Add("com.perfect.slices");

                LOCAL_GAME_IMAGE_MAP.Add("com.gamespire.photonstrike");

                LOCAL_GAME_IMAGE_MAP.Add("jp.konami.mo.pvt.aww");

                LOCAL_GAME_IMAGE_MAP.Add("com.miniclip.plagueinc");

                LOCAL_GAME_IMAGE_MAP.Add("com.turner.pocketmorties");

                LOCAL_GAME_IMAGE_MAP.Add("com.EtherGaming.PocketRogues");

                LOCAL_GAME_IMAGE_MAP.Add("jp.pokemon.pokemoncafemix");

                LOCAL_GAME_IMAGE_MAP.Add("com.bulbware.poopdieandroid");

                LOCAL_GAME_IMAGE_MAP.Add("com.stx.pullhimout");

                LOCAL_GAME_IMAGE_MAP.Add("com.pivotgames.puzzleaquarium2.gp");

                LOCAL_GAME_IMAGE_MAP.Add("com.ubisoft.raymanadventures");

                LOCAL_GAME_IMAGE_MAP.Add("com.gezellig.roadcrash");

                LOCAL_GAME_IMAGE_MAP.Add("ru.azurinteractive.robotwarfare");

                LOCAL_GAME_IMAGE_MAP.Add("com.dpspace.rocketsky");

                LOCAL_GAME_IMAGE_MAP.Add("com.rope.cut");

                LOCAL_GAME_IMAGE_MAP.Add("com.water.balls");

                LOCAL_GAME_IMAGE_MAP.Add("com.nekki.shadowfight");

                LOCAL_GAME_IMAGE_MAP.Add("com.nekki.shadowfight3");

                LOCAL_GAME_IMAGE_MAP.Add("com.sega.mega");

                LOCAL_GAME_IMAGE_MAP.Add("com.ea.game.simpsons4_row");

                LOCAL_GAME_IMAGE_MAP.Add("com.autumn.skullgirls");

                LOCAL_GAME_IMAGE_MAP.Add("com.topchopgames.skyroller");

                LOCAL_GAME_IMAGE_MAP.Add("mobi.gameguru.slapkings");

                LOCAL_GAME_IMAGE_MAP.Add("com.lalapp.slashofsword");

                LOCAL_GAME_IMAGE_MAP.Add("com.hutchgames.smashcopsheat");

                LOCAL_GAME_IMAGE_MAP.Add("com.armorgames.sodadungeon2");

                LOCAL_GAME_IMAGE_MAP.Add("com.gamefox.somnus");

                LOCAL_GAME_IMAGE_MAP.Add("com.sega.sonic1px");

                LOCAL_GAME_IMAGE_MAP.Add("com.sega.sonicboomandroid");

                LOCAL_GAME_IMAGE_MAP.Add("com.sega.sonicdash");

                LOCAL_GAME_IMAGE_MAP.Add("com.sega.sprint");

                LOCAL_GAME_IMAGE_MAP.Add("com.extremedevelopers.spacejet");

                LOCAL_GAME_IMAGE_MAP.Add("com.yodo1.rodeo.safari");

                LOCAL_GAME_IMAGE_MAP.Add("com.axlebolt.standoff2");

                LOCAL_GAME_IMAGE_MAP.Add("com.azurinteractive.StarForces");

                LOCAL_GAME_IMAGE_MAP.Add("com.gzl.stardunk");

                LOCAL_GAME_IMAGE_MAP.Add("com.sega.streetsofrage2");

                LOCAL_GAME_IMAGE_MAP.Add("com.midlandStory.SwordMaker");

                LOCAL_GAME_IMAGE_MAP.Add("com.swordman.reforged");

                LOCAL_GAME_IMAGE_MAP.Add("com.playgendary.tanks");

                LOCAL_GAME_IMAGE_MAP.Add("com.music.tap.tap.tile");

                LOCAL_GAME_IMAGE_MAP.Add("dk.houseonfire.android.thesilentage");

                LOCAL_GAME_IMAGE_MAP.Add("com.aldagames.zombieshooter");

                LOCAL_GAME_IMAGE_MAP.Add("info.flowersoft.theotown.theotown");

                LOCAL_GAME_IMAGE_MAP.Add("com.kiarygames.tinyroom");

                LOCAL_GAME_IMAGE_MAP.Add("net.peakgames.toonblast");

                LOCAL_GAME_IMAGE_MAP.Add("com.limbic.towermadness2");

                LOCAL_GAME_IMAGE_MAP.Add("com.skgames.trafficracer");

                LOCAL_GAME_IMAGE_MAP.Add("com.skgames.trafficrider");

                LOCAL_GAME_IMAGE_MAP.Add("com.lojugames.games.transmission");

                LOCAL_GAME_IMAGE_MAP.Add("com.ubisoft.redlynx.trialsfrontier.ggp");

                LOCAL_GAME_IMAGE_MAP.Add("com.telltalegames.fables100");

                LOCAL_GAME_IMAGE_MAP.Add("com.ea.game.easportsufc_row");

                LOCAL_GAME_IMAGE_MAP.Add("com.madfingergames.unkilled");

                LOCAL_GAME_IMAGE_MAP.Add("com.guildsoftware.vendetta");

                LOCAL_GAME_IMAGE_MAP.Add("fi.twomenandadog.walkmaster");

                LOCAL_GAME_IMAGE_MAP.Add("com.scopely.headshot");
                LOCAL_GAME_IMAGE_MAP.Add("com.madfingergames.wargames.shooter");

                LOCAL_GAME_IMAGE_MAP.Add("com.halfbrick.WobbleDrop");

                LOCAL_GAME_IMAGE_MAP.Add("com.pixelbite.xwt");

                LOCAL_GAME_IMAGE_MAP.Add("com.zenstudios.ZenPinball");

                LOCAL_GAME_IMAGE_MAP.Add("com.flaregames.zgs");

                LOCAL_GAME_IMAGE_MAP.Add("com.denachina.g23002013.android");

                LOCAL_GAME_IMAGE_MAP.Add("com.netease.g104tw.tw");

                LOCAL_GAME_IMAGE_MAP.Add("net.gamon.bdTW");

                LOCAL_GAME_IMAGE_MAP.Add("com.kimi.ggplay.bleachtw");

                LOCAL_GAME_IMAGE_MAP.Add("com.rovio.BadPiggiesHD");

                LOCAL_GAME_IMAGE_MAP.Add("com.rovio.abex");

                LOCAL_GAME_IMAGE_MAP.Add("com.rovio.abmatch3");

                LOCAL_GAME_IMAGE_MAP.Add("com.rovio.angrybirdsfriends");

                LOCAL_GAME_IMAGE_MAP.Add("com.rovio.angrybirdstransformers");

                LOCAL_GAME_IMAGE_MAP.Add("com.rovio.blast");

                LOCAL_GAME_IMAGE_MAP.Add("com.rovio.dream");

                LOCAL_GAME_IMAGE_MAP.Add("com.rovio.tnt");

                LOCAL_GAME_IMAGE_MAP.Add("com.tencent.tmgp.supercell.clashofclans");

                LOCAL_GAME_IMAGE_MAP.Add("com.foxnextgames.m3");

                LOCAL_GAME_IMAGE_MAP.Add("com.lilithgames.rok.offical.cn");

                LOCAL_GAME_IMAGE_MAP.Add("com.scopely.startrek");

                LOCAL_GAME_IMAGE_MAP.Add("com.ea.game.starwarscapital_row");

                LOCAL_GAME_IMAGE_MAP.Add("com.bilibili.fgo.uc");

                LOCAL_GAME_IMAGE_MAP.Add("com.scopely.whiplash");

                LOCAL_GAME_IMAGE_MAP.Add("com.nintendo.zaca");

                LOCAL_GAME_IMAGE_MAP.Add("com.babeltime.canglanshiyue.aligames");

                LOCAL_GAME_IMAGE_MAP.Add("com.nintendo.zaka");

                LOCAL_GAME_IMAGE_MAP.Add("com.bushiroad.en.bangdreamgbp");

                LOCAL_GAME_IMAGE_MAP.Add("com.Level5.YWP");

                LOCAL_GAME_IMAGE_MAP.Add("tw.wonderplanet.fantasticdays");

                LOCAL_GAME_IMAGE_MAP.Add("com.nintendo.zara");

                LOCAL_GAME_IMAGE_MAP.Add("com.riotgames.league.teamfighttactics");

                LOCAL_GAME_IMAGE_MAP.Add("com.bilibili.priconne.aligames");

                LOCAL_GAME_IMAGE_MAP.Add("com.tgc.sky.android");

                LOCAL_GAME_IMAGE_MAP.Add("com.epicgames.portal");

                // This is the shorter member of the prefix pair noted earlier. It is added here
                // and again in the second run, while the longer one appears only once, so the two
                // end up with different counts.
                LOCAL_GAME_IMAGE_MAP.Add("com.rovio.angrybirdsstarwars");

                LOCAL_GAME_IMAGE_MAP.Add("com.netease.g93natw");

                LOCAL_GAME_IMAGE_MAP.Add("com.komoe.zzgp");

                // This string and the five after it are each added once, unlike the long run above
                // them. They do not reappear in the second run, which starts at the next Add after
                // them.
                LOCAL_GAME_IMAGE_MAP.Add("com.tencent.tmgp.gkjdjh");

                LOCAL_GAME_IMAGE_MAP.Add("com.tencent.tmgp.ycydzz");

                LOCAL_GAME_IMAGE_MAP.Add("com.netease.yqyn");

                LOCAL_GAME_IMAGE_MAP.Add("com.hooali.csksg.aligames");

                LOCAL_GAME_IMAGE_MAP.Add("com.gank.jdjh.aligames");

                LOCAL_GAME_IMAGE_MAP.Add("com.netease.yqyn.aligames");

                // This starts the second copy of the run that began with this same string above.
                // From here the method repeats those additions in order, with a few older strings
                // slipped in between. Each Add here grows Count even though Contains already
                // returns true for the string before this line runs.
                LOCAL_GAME_IMAGE_MAP.Add("com.king.solgard");

                LOCAL_GAME_IMAGE_MAP.Add("com.os.airforce");

                LOCAL_GAME_IMAGE_MAP.Add("com.miniclip.eightballpool");

                LOCAL_GAME_IMAGE_MAP.Add("com.balysv.loop");

                LOCAL_GAME_IMAGE_MAP.Add("com.tuesdayquest.myplanet");

                LOCAL_GAME_IMAGE_MAP.Add("com.lalapp.waytoslay");

                LOCAL_GAME_IMAGE_MAP.Add("com.oneworld.ef5.x");

                LOCAL_GAME_IMAGE_MAP.Add("com.hyperbeard.adorablehome");

                LOCAL_GAME_IMAGE_MAP.Add("it.rortos.realflight");

                LOCAL_GAME_IMAGE_MAP.Add("com.supermegaquest.ancestor");

                // This string comes from before the repeated run; it was added much higher up. It
                // is inserted here out of order, giving it a second copy placed between the run's
                // opening strings.
                LOCAL_GAME_IMAGE_MAP.Add("com.studiowildcard.wardrumstudios.ark");

                LOCAL_GAME_IMAGE_MAP.Add("com.blackelement.dronewar_goo");

                LOCAL_GAME_IMAGE_MAP.Add("com.superbitmachine.armajet");

                LOCAL_GAME_IMAGE_MAP.Add("com.leagueofgeeks.armello");

                LOCAL_GAME_IMAGE_MAP.Add("com.rubygames.assassin");

                LOCAL_GAME_IMAGE_MAP.Add("com.msykit.Stg1u");

                LOCAL_GAME_IMAGE_MAP.Add("com.frogmind.badlandbrawl");

                LOCAL_GAME_IMAGE_MAP.Add("com.Dani.Balls");

                LOCAL_GAME_IMAGE_MAP.Add("com.ketchapp.ballz");

                LOCAL_GAME_IMAGE_MAP.Add("com.hutchgames.smashbandits");

                LOCAL_GAME_IMAGE_MAP.Add("com.telltalegames.batman200");

                LOCAL_GAME_IMAGE_MAP.Add("com.halfbrick.boosterraiders");

                LOCAL_GAME_IMAGE_MAP.Add("com.futureplay.battleground");

                LOCAL_GAME_IMAGE_MAP.Add("fi.bugbyte.battleprequel");

                LOCAL_GAME_IMAGE_MAP.Add("com.vectorunit.purple.googleplay");

                LOCAL_GAME_IMAGE_MAP.Add("com.vectorunit.cobalt.googleplay");

                LOCAL_GAME_IMAGE_MAP.Add("com.luckykat.beatstreet");

                LOCAL_GAME_IMAGE_MAP.Add("com.msykit.Stg1x1g");

                LOCAL_GAME_IMAGE_MAP.Add("com.msykit.Stg1x2g");

                LOCAL_GAME_IMAGE_MAP.Add("br.com.tapps.bidwars2");

                LOCAL_GAME_IMAGE_MAP.Add("com.gk.bladezgg");

                LOCAL_GAME_IMAGE_MAP.Add("no.krillbite.mosaic.blipblop");

                LOCAL_GAME_IMAGE_MAP.Add("com.gameloft.android.ANMP.GloftINHM");

                LOCAL_GAME_IMAGE_MAP.Add("com.ninjakiwi.btdadventuretime");

                LOCAL_GAME_IMAGE_MAP.Add("com.my.ffs.action.bombasticbrothers");

                LOCAL_GAME_IMAGE_MAP.Add("net.froemling.bombsquad");

                LOCAL_GAME_IMAGE_MAP.Add("com.supercell.brawlstars");

                LOCAL_GAME_IMAGE_MAP.Add("com.pikpok.fr.play");

                LOCAL_GAME_IMAGE_MAP.Add("com.sybogames.brim");

                LOCAL_GAME_IMAGE_MAP.Add("com.dawn.gp.dh");

                LOCAL_GAME_IMAGE_MAP.Add("com.playCog.bulletBender");

                LOCAL_GAME_IMAGE_MAP.Add("com.zeptolab.bulletecho.google");

                LOCAL_GAME_IMAGE_MAP.Add("com.blayzegames.iosfps");

                LOCAL_GAME_IMAGE_MAP.Add("com.zeptolab.cats.google");

                LOCAL_GAME_IMAGE_MAP.Add("com.garena.game.codm");

                LOCAL_GAME_IMAGE_MAP.Add("com.tinytouchtales.cardthief");

                LOCAL_GAME_IMAGE_MAP.Add("com.carxtech.carxdr2");

                LOCAL_GAME_IMAGE_MAP.Add("com.kabam.marvelbattle");

                LOCAL_GAME_IMAGE_MAP.Add("com.devsisters.gb");

                LOCAL_GAME_IMAGE_MAP.Add("com.utplus.cosmicwars");

                LOCAL_GAME_IMAGE_MAP.Add("com.generagames.resistance");

                LOCAL_GAME_IMAGE_MAP.Add("mobi.gameguru.crayonepoxy");

                LOCAL_GAME_IMAGE_MAP.Add("com.naturalmotion.customstreetracer2");

                LOCAL_GAME_IMAGE_MAP.Add("com.bitgate.curseofaros");

                LOCAL_GAME_IMAGE_MAP.Add("com.zeptolab.ctr2.f2p.google");

                LOCAL_GAME_IMAGE_MAP.Add("com.zeptolab.ctrm.free.google");

                LOCAL_GAME_IMAGE_MAP.Add("com.halfbrick.dantheman");

                LOCAL_GAME_IMAGE_MAP.Add("zombie.shooting.dead.city");

                LOCAL_GAME_IMAGE_MAP.Add("com.vng.g6.a.zombie");

                LOCAL_GAME_IMAGE_MAP.Add("com.madfingergames.deadtrigger2");

                LOCAL_GAME_IMAGE_MAP.Add("com.glu.deerhunt16");

                LOCAL_GAME_IMAGE_MAP.Add("com.zzoo.dokdo");

                LOCAL_GAME_IMAGE_MAP.Add("com.byril.alchemy");

                LOCAL_GAME_IMAGE_MAP.Add("com.luckykat.doodledunk");

                LOCAL_GAME_IMAGE_MAP.Add("joybits.doodlegod_hd_free2");

                LOCAL_GAME_IMAGE_MAP.Add("com.headupgames.dubdash");

                LOCAL_GAME_IMAGE_MAP.Add("jp.konami.duellinks");

                LOCAL_GAME_IMAGE_MAP.Add("com.Exceed7.DuelOtters");

                LOCAL_GAME_IMAGE_MAP.Add("com.shinybox.smash");

                LOCAL_GAME_IMAGE_MAP.Add("com.auxbrain.egginc");

                LOCAL_GAME_IMAGE_MAP.Add("com.rappidstudios.simulatorbattle");

                LOCAL_GAME_IMAGE_MAP.Add("com.rappidstudios.simulatorbattlephysics");

                LOCAL_GAME_IMAGE_MAP.Add("com.makingfun.mageandminions");

                LOCAL_GAME_IMAGE_MAP.Add("com.herogames.gplay.academy.arena.legend.moba.mobile");

                LOCAL_GAME_IMAGE_MAP.Add("invaders.os.galaxy.space.shooter.attack.classic");

                LOCAL_GAME_IMAGE_MAP.Add("com.overthetopgames.fancypants");

                LOCAL_GAME_IMAGE_MAP.Add("com.noodlecake.farmpunks");

                LOCAL_GAME_IMAGE_MAP.Add("com.waybefore.fastlikeafox");

                LOCAL_GAME_IMAGE_MAP.Add("com.xiaomeng.fategrandorder");

                LOCAL_GAME_IMAGE_MAP.Add("com.square_enix.android_googleplay.FFBEWW");

                LOCAL_GAME_IMAGE_MAP.Add("com.epicactiononline.ffxv.ane");

                LOCAL_GAME_IMAGE_MAP.Add("com.habby.flamingcore");

                LOCAL_GAME_IMAGE_MAP.Add("com.BeresnevGames.Knife");

                LOCAL_GAME_IMAGE_MAP.Add("com.ohbibi.fps");

                LOCAL_GAME_IMAGE_MAP.Add("com.halfbrick.fruitninjafree");

                // This extra copy of a string from the first block is placed between two strings
                // of the second run that otherwise follow the first run's order exactly.
                LOCAL_GAME_IMAGE_MAP.Add("com.netmarble.mherosgb");

                LOCAL_GAME_IMAGE_MAP.Add("vn.com.hikergames.fpsfreeze");

                LOCAL_GAME_IMAGE_MAP.Add("com.bandainamcoent.gb_asia");

                LOCAL_GAME_IMAGE_MAP.Add("com.edengames.GTSpirit");

                LOCAL_GAME_IMAGE_MAP.Add("com.pixelbite.ga2");

                LOCAL_GAME_IMAGE_MAP.Add("com.toppluva.grandmountain");

                LOCAL_GAME_IMAGE_MAP.Add("com.direlight.grimvalor");

                LOCAL_GAME_IMAGE_MAP.Add("jp.co.taito.groovecoasterzero");

                LOCAL_GAME_IMAGE_MAP.Add("com.mobirix.dragonstone");

                LOCAL_GAME_IMAGE_MAP.Add("com.luckykat.grumpycat");

                LOCAL_GAME_IMAGE_MAP.Add("com.azurgames.gtrtrafficrivals");

                LOCAL_GAME_IMAGE_MAP.Add("com.fancyforce.happywheels");

                LOCAL_GAME_IMAGE_MAP.Add("com.harvest.android.gr");

                LOCAL_GAME_IMAGE_MAP.Add("com.togglegear.game.hexonia");

                LOCAL_GAME_IMAGE_MAP.Add("com.fingersoft.hcr2");

                LOCAL_GAME_IMAGE_MAP.Add("com.ubisoft.hungrydragon");

                LOCAL_GAME_IMAGE_MAP.Add("com.fgol.HungrySharkEvolution");

                LOCAL_GAME_IMAGE_MAP.Add("com.luckykat.icecreamroll");

                LOCAL_GAME_IMAGE_MAP.Add("com.idle.digging");

                LOCAL_GAME_IMAGE_MAP.Add("com.tutapp.idlezombies");

                LOCAL_GAME_IMAGE_MAP.Add("com.prineside.tdi2");

                LOCAL_GAME_IMAGE_MAP.Add("com.wb.goog.injustice.brawler2017");

                LOCAL_GAME_IMAGE_MAP.Add("com.srgstudios.inkinc");

                LOCAL_GAME_IMAGE_MAP.Add("com.lemonjam.intomirror");

                LOCAL_GAME_IMAGE_MAP.Add("com.sidheinteractive.sif.DR");

                LOCAL_GAME_IMAGE_MAP.Add("com.halfbrick.jetpackjoyride");

                LOCAL_GAME_IMAGE_MAP.Add("com.time.trigger");

                LOCAL_GAME_IMAGE_MAP.Add("com.luckykat.kaijurush");

                LOCAL_GAME_IMAGE_MAP.Add("com.paradoxplaza.kopp2");

                LOCAL_GAME_IMAGE_MAP.Add("com.netmarble.kofg");

                LOCAL_GAME_IMAGE_MAP.Add("com.tapanywhere.laseroverload");

                LOCAL_GAME_IMAGE_MAP.Add("com.blust.fivearrows");

                LOCAL_GAME_IMAGE_MAP.Add("com.JESoftware.LastHopeTD");

                LOCAL_GAME_IMAGE_MAP.Add("com.glu.zbs");

                LOCAL_GAME_IMAGE_MAP.Add("com.n3twork.legendary");

                LOCAL_GAME_IMAGE_MAP.Add("com.madfingergames.legends");

                LOCAL_GAME_IMAGE_MAP.Add("com.supertapx.lovedots");

                LOCAL_GAME_IMAGE_MAP.Add("com.asanteegames.magicrampage");

                LOCAL_GAME_IMAGE_MAP.Add("com.youmusic.magictiles");

                LOCAL_GAME_IMAGE_MAP.Add("com.hidea.manorvampire");

                LOCAL_GAME_IMAGE_MAP.Add("com.junesoftware.maskgun");

                LOCAL_GAME_IMAGE_MAP.Add("com.gameloft.android.ANMP.GloftMVHM");

                LOCAL_GAME_IMAGE_MAP.Add("com.ubisoft.mightyquest");

                LOCAL_GAME_IMAGE_MAP.Add("io.anuke.mindustry");

                LOCAL_GAME_IMAGE_MAP.Add("com.edkongames.mobs");

                LOCAL_GAME_IMAGE_MAP.Add("com.wb.goog.mkx");

                LOCAL_GAME_IMAGE_MAP.Add("com.zplay.Mrbow");

                LOCAL_GAME_IMAGE_MAP.Add("com.lionstudios.mrninja");

                LOCAL_GAME_IMAGE_MAP.Add("com.prpr.musedash");

                LOCAL_GAME_IMAGE_MAP.Add("com.gameloft.android.ANMP.GloftPOHM");

                LOCAL_GAME_IMAGE_MAP.Add("com.bitegginc.deflector");

                LOCAL_GAME_IMAGE_MAP.Add("com.blackpanther.ninjaarashi");

                LOCAL_GAME_IMAGE_MAP.Add("com.luckykat.plant");

                LOCAL_GAME_IMAGE_MAP.Add("com.overthetopgames.nyxquest");

                LOCAL_GAME_IMAGE_MAP.Add("com.mobge.Oddmar");

                LOCAL_GAME_IMAGE_MAP.Add("com.dogbytegames.offtheroad");

                LOCAL_GAME_IMAGE_MAP.Add("bubbles.offline");

                LOCAL_GAME_IMAGE_MAP.Add("com.dogbytegames.offroadlegends2");

                LOCAL_GAME_IMAGE_MAP.Add("com.zeptolab.omnommerge.google");

                LOCAL_GAME_IMAGE_MAP.Add("org.openttd.sdl");

                LOCAL_GAME_IMAGE_MAP.Add("fluddokt.opsu.android");

                LOCAL_GAME_IMAGE_MAP.Add("com.joxdev.orbia");

                LOCAL_GAME_IMAGE_MAP.Add("com.namcobandaigames.pacmantournaments");

                LOCAL_GAME_IMAGE_MAP.Add("eu.bandainamcoent.pacman256");

                LOCAL_GAME_IMAGE_MAP.Add("net.apex_designs.payback2");

                LOCAL_GAME_IMAGE_MAP.Add("com.perfect.slices");

                LOCAL_GAME_IMAGE_MAP.Add("com.gamespire.photonstrike");

                LOCAL_GAME_IMAGE_MAP.Add("jp.konami.mo.pvt.aww");

                LOCAL_GAME_IMAGE_MAP.Add("com.miniclip.plagueinc");

                LOCAL_GAME_IMAGE_MAP.Add("com.turner.pocketmorties");

                LOCAL_GAME_IMAGE_MAP.Add("com.EtherGaming.PocketRogues");

                // This is an added second copy of a string from the first block, placed before the
                // second-run string that follows it. Any single Remove of this string deletes the
                // earlier copy first.
                LOCAL_GAME_IMAGE_MAP.Add("com.nianticlabs.pokemongo");

                LOCAL_GAME_IMAGE_MAP.Add("jp.pokemon.pokemoncafemix");

                LOCAL_GAME_IMAGE_MAP.Add("com.bulbware.poopdieandroid");

                LOCAL_GAME_IMAGE_MAP.Add("com.stx.pullhimout");

                LOCAL_GAME_IMAGE_MAP.Add("com.pivotgames.puzzleaquarium2.gp");

                LOCAL_GAME_IMAGE_MAP.Add("com.ubisoft.raymanadventures");

                // This line repeats a string from the first block. Its neighbours are second-run
                // copies, so this part of the list holds three repeated strings in a row.
                LOCAL_GAME_IMAGE_MAP.Add("com.ea.games.r3_row");

                LOCAL_GAME_IMAGE_MAP.Add("com.gezellig.roadcrash");

                LOCAL_GAME_IMAGE_MAP.Add("ru.azurinteractive.robotwarfare");

                LOCAL_GAME_IMAGE_MAP.Add("com.dpspace.rocketsky");

                LOCAL_GAME_IMAGE_MAP.Add("com.rope.cut");

                LOCAL_GAME_IMAGE_MAP.Add("com.water.balls");

                LOCAL_GAME_IMAGE_MAP.Add("com.nekki.shadowfight");

                LOCAL_GAME_IMAGE_MAP.Add("com.nekki.shadowfight3");

                // This is another out-of-run repeat, of a string first added in the first block.
                // Enumerating the list yields it twice, at positions far apart.
                LOCAL_GAME_IMAGE_MAP.Add("com.Zonmob.Stickman.FightingGames.ShadowOfDeath");

                LOCAL_GAME_IMAGE_MAP.Add("com.sega.mega");

                LOCAL_GAME_IMAGE_MAP.Add("com.ea.game.simpsons4_row");

                LOCAL_GAME_IMAGE_MAP.Add("com.autumn.skullgirls");

                LOCAL_GAME_IMAGE_MAP.Add("com.topchopgames.skyroller");

                LOCAL_GAME_IMAGE_MAP.Add("mobi.gameguru.slapkings");

                LOCAL_GAME_IMAGE_MAP.Add("com.lalapp.slashofsword");

                LOCAL_GAME_IMAGE_MAP.Add("com.hutchgames.smashcopsheat");

                LOCAL_GAME_IMAGE_MAP.Add("com.armorgames.sodadungeon2");

                LOCAL_GAME_IMAGE_MAP.Add("com.gamefox.somnus");

                LOCAL_GAME_IMAGE_MAP.Add("com.sega.sonic1px");

                LOCAL_GAME_IMAGE_MAP.Add("com.sega.sonicboomandroid");

                LOCAL_GAME_IMAGE_MAP.Add("com.sega.sonicdash");

                LOCAL_GAME_IMAGE_MAP.Add("com.sega.sprint");

                LOCAL_GAME_IMAGE_MAP.Add("com.extremedevelopers.spacejet");

                LOCAL_GAME_IMAGE_MAP.Add("com.yodo1.rodeo.safari");

                LOCAL_GAME_IMAGE_MAP.Add("com.axlebolt.standoff2");

                LOCAL_GAME_IMAGE_MAP.Add("com.azurinteractive.StarForces");

                LOCAL_GAME_IMAGE_MAP.Add("com.gzl.stardunk");

                LOCAL_GAME_IMAGE_MAP.Add("com.sega.streetsofrage2");

                // This is a second copy of a string first added in the first block, inserted just
                // before the second-run string that follows it in sorted order.
                LOCAL_GAME_IMAGE_MAP.Add("com.kiloo.subwaysurf");

                LOCAL_GAME_IMAGE_MAP.Add("com.midlandStory.SwordMaker");

                LOCAL_GAME_IMAGE_MAP.Add("com.swordman.reforged");

                LOCAL_GAME_IMAGE_MAP.Add("com.playgendary.tanks");

                LOCAL_GAME_IMAGE_MAP.Add("com.music.tap.tap.tile");

                // The string added here also appears in the first block. Its copy here lands among
                // the second run's strings in sorted position, which shows that placement in the
                // list does not mark a string as a repeat.
                LOCAL_GAME_IMAGE_MAP.Add("com.imangi.templerun2");

                LOCAL_GAME_IMAGE_MAP.Add("dk.houseonfire.android.thesilentage");

                LOCAL_GAME_IMAGE_MAP.Add("com.aldagames.zombieshooter");

                LOCAL_GAME_IMAGE_MAP.Add("info.flowersoft.theotown.theotown");

                LOCAL_GAME_IMAGE_MAP.Add("com.kiarygames.tinyroom");

                LOCAL_GAME_IMAGE_MAP.Add("net.peakgames.toonblast");

                LOCAL_GAME_IMAGE_MAP.Add("com.limbic.towermadness2");

                LOCAL_GAME_IMAGE_MAP.Add("com.skgames.trafficracer");

                LOCAL_GAME_IMAGE_MAP.Add("com.skgames.trafficrider");

                LOCAL_GAME_IMAGE_MAP.Add("com.lojugames.games.transmission");

                LOCAL_GAME_IMAGE_MAP.Add("com.ubisoft.redlynx.trialsfrontier.ggp");

                LOCAL_GAME_IMAGE_MAP.Add("com.telltalegames.fables100");

                LOCAL_GAME_IMAGE_MAP.Add("com.ea.game.easportsufc_row");

                LOCAL_GAME_IMAGE_MAP.Add("com.madfingergames.unkilled");

                LOCAL_GAME_IMAGE_MAP.Add("com.guildsoftware.vendetta");

                LOCAL_GAME_IMAGE_MAP.Add("fi.twomenandadog.walkmaster");

                // This pair repeats the two adjacent Adds from the first run, in the same order.
                // Like every other line of the second run, each call appends a new element rather
                // than replacing the earlier one.
                LOCAL_GAME_IMAGE_MAP.Add("com.scopely.headshot");
                LOCAL_GAME_IMAGE_MAP.Add("com.madfingergames.wargames.shooter");

                LOCAL_GAME_IMAGE_MAP.Add("com.halfbrick.WobbleDrop");

                LOCAL_GAME_IMAGE_MAP.Add("com.pixelbite.xwt");

                LOCAL_GAME_IMAGE_MAP.Add("com.zenstudios.ZenPinball");

                LOCAL_GAME_IMAGE_MAP.Add("com.flaregames.zgs");

                LOCAL_GAME_IMAGE_MAP.Add("com.denachina.g23002013.android");

                LOCAL_GAME_IMAGE_MAP.Add("com.netease.g104tw.tw");

                LOCAL_GAME_IMAGE_MAP.Add("net.gamon.bdTW");

                LOCAL_GAME_IMAGE_MAP.Add("com.kimi.ggplay.bleachtw");

                LOCAL_GAME_IMAGE_MAP.Add("com.rovio.BadPiggiesHD");

                LOCAL_GAME_IMAGE_MAP.Add("com.rovio.abex");

                LOCAL_GAME_IMAGE_MAP.Add("com.rovio.abmatch3");

                LOCAL_GAME_IMAGE_MAP.Add("com.rovio.angrybirdsfriends");

                LOCAL_GAME_IMAGE_MAP.Add("com.rovio.angrybirdstransformers");

                // This string was added once before, in the first block. Here it sits among
                // second-run strings that share its prefix, giving the list two copies.
                LOCAL_GAME_IMAGE_MAP.Add("com.rovio.baba");

                LOCAL_GAME_IMAGE_MAP.Add("com.rovio.blast");

                LOCAL_GAME_IMAGE_MAP.Add("com.rovio.dream");

                LOCAL_GAME_IMAGE_MAP.Add("com.rovio.tnt");

                LOCAL_GAME_IMAGE_MAP.Add("com.tencent.tmgp.supercell.clashofclans");

                // This is the later copy of a string added near the top of the method. LastIndexOf
                // for this string returns this position, which is close to the end of the list.
                LOCAL_GAME_IMAGE_MAP.Add("com.tencent.tmgp.cod");

                LOCAL_GAME_IMAGE_MAP.Add("com.foxnextgames.m3");

                LOCAL_GAME_IMAGE_MAP.Add("com.lilithgames.rok.offical.cn");

                // This is another second copy, of a string from the first block. A RemoveAll with
                // a matching predicate would remove both copies at once, while Remove removes only
                // the earlier one.
                LOCAL_GAME_IMAGE_MAP.Add("com.tencent.ig");

                LOCAL_GAME_IMAGE_MAP.Add("com.scopely.startrek");

                // This is the later copy of one of the suffixed forms added near the top. Its base
                // name and its other form keep their single copies, so the group ends up with
                // uneven counts.
                LOCAL_GAME_IMAGE_MAP.Add("com.netease.hyxd.aligames");

                LOCAL_GAME_IMAGE_MAP.Add("com.ea.game.starwarscapital_row");

                LOCAL_GAME_IMAGE_MAP.Add("com.bilibili.fgo.uc");

                LOCAL_GAME_IMAGE_MAP.Add("com.scopely.whiplash");

                LOCAL_GAME_IMAGE_MAP.Add("com.nintendo.zaca");

                LOCAL_GAME_IMAGE_MAP.Add("com.babeltime.canglanshiyue.aligames");

                LOCAL_GAME_IMAGE_MAP.Add("com.nintendo.zaka");

                LOCAL_GAME_IMAGE_MAP.Add("com.bushiroad.en.bangdreamgbp");

                LOCAL_GAME_IMAGE_MAP.Add("com.Level5.YWP");

                LOCAL_GAME_IMAGE_MAP.Add("tw.wonderplanet.fantasticdays");

                LOCAL_GAME_IMAGE_MAP.Add("com.nintendo.zara");

                LOCAL_GAME_IMAGE_MAP.Add("com.riotgames.league.teamfighttactics");

                LOCAL_GAME_IMAGE_MAP.Add("com.bilibili.priconne.aligames");

                LOCAL_GAME_IMAGE_MAP.Add("com.tgc.sky.android");

                // This string is repeated from the first block and placed among strings of the
                // second run. This copy does not change any lookup result, only Count and
                // positions.
                LOCAL_GAME_IMAGE_MAP.Add("com.hypergryph.arknights");

                LOCAL_GAME_IMAGE_MAP.Add("com.epicgames.portal");

                // This is the later copy of the last of the four digit-only variants added
                // earlier. The other three variants each appear once.
                LOCAL_GAME_IMAGE_MAP.Add("com.t2ksports.nba2k20and");

                LOCAL_GAME_IMAGE_MAP.Add("com.rovio.angrybirdsstarwars");

                LOCAL_GAME_IMAGE_MAP.Add("com.netease.g93natw");

                LOCAL_GAME_IMAGE_MAP.Add("com.komoe.zzgp");

                // This string and the next one are added only here. They belong to no earlier run,
                // so each has exactly one copy, and they are the final two elements when the
                // method returns.
                LOCAL_GAME_IMAGE_MAP.Add("com.tencent.jkchess");

                // This is the last Add, so its string ends up at index Count - 1. Nothing follows
                // it in the method: once the call returns the list is fully built and stays
                // unchanged unless other code modifies the public field.
                LOCAL_GAME_IMAGE_MAP.Add("com.tencent.lolm");
            }

            /// <summary>
            /// Despite its name this is a List&lt;string&gt;, not a dictionary: it stores strings
            /// only, with no value attached to each, and it keeps repeats and insertion order. The
            /// initializer runs during the class's static initialization, before the method above
            /// first touches the field, so the Add calls never see null. The field is public and
            /// not readonly, so other code can reassign it or Add, Remove and Clear entries. After
            /// a reassignment, initGAMEList fills whichever list the field then refers to.
            /// </summary>
            static public List<string> LOCAL_GAME_IMAGE_MAP = new List<string>();
        }
   
}
