using Obsalin.Common;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmVanskyCom : FrmWithCallBack
    {
        private void InitializeComponentPart2()
        {
            this.BtnContinue.RectHoverColor = Color.FromArgb(227, 175, 83);
            this.BtnContinue.RectPressColor = Color.FromArgb(176, 124, 32);
            this.BtnContinue.RectSelectedColor = Color.FromArgb(176, 124, 32);
            this.BtnContinue.Size = new Size(99, 33);
            this.BtnContinue.Style = Sunny.UI.UIStyle.Green;
            this.BtnContinue.StyleCustomMode = true;
            this.BtnContinue.TabIndex = 3;
            this.BtnContinue.Text = global::Module1.SERT("欸↗▆⁛ⰻ┧┠▐☼㛪⹘⹮▝℆▥▘↉⋞┡▢ⳮ⨹Ⱁ㚊㣠Ձ㰆⒜ⲵ⹕◄━⹁⒖☺℞┴≠◢◀㣛╿╽↙☲▀⧏礼⠭▃⇂☇≃Ⳬ╼⹀┙⩡⳺ⴹⲆⲍⲧ⢌⨟◊↤⤗⠬◼⠔⩳▅❿◤Ⰰ⠪┢㙺◔Ⱁ⠰✀◉⠰", 375851660);
            this.BtnContinue.Visible = false;
            this.BtnContinue.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            this.BtnContinue.Click += new System.EventHandler(this.BtnContinue_Click);
            this.Category.DataSource = null;
            this.Category.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.Category.FillColor = Color.White;
            this.Category.FillColor2 = Color.FromArgb(238, 251, 250);
            this.Category.FilterMaxCount = 50;
            this.Category.Font = new Font(global::Module1.SERT("ᠦ찐筎〠䞔", 1152423588), 12F);
            this.Category.ItemHoverColor = Color.FromArgb(204, 242, 238);
            this.Category.Items.AddRange(new object[151]{
                global::Module1.SERT("럊鿯", 1386800688),
                global::Module1.SERT("姞䱃", 655963548),
                global::Module1.SERT("", 1002831242),
                global::Module1.SERT("", 65249770),
                global::Module1.SERT("܉\uD833ᦆ߽", 1627215701),
                global::Module1.SERT("戅箒䯺䮟", 1137915189),
                global::Module1.SERT("\uDDD7쑀\uDB1D\uDFC9", 722504423),
                global::Module1.SERT("뙯꿸贝汲", 640344415),
                global::Module1.SERT("靚冝", 899026390),
                global::Module1.SERT("㢈㨹\uEDCC\uEDD3", 1824614002),
                global::Module1.SERT("", 913085650),
                global::Module1.SERT("", 28309380),
                global::Module1.SERT("餻苚舍鼫", 1858915453),
                global::Module1.SERT("韜酰蠰锖", 659605056),
                global::Module1.SERT("椿긔", 308797946),
                global::Module1.SERT("刄蚓", 1295516905),
                global::Module1.SERT("⫺⁘㏻", 1504069326),
                global::Module1.SERT("箇薽", 698543005),
                global::Module1.SERT("⊉∴", 2112582922),
                global::Module1.SERT("ስᄱ", 393378864),
                global::Module1.SERT("\uE5CC\uE47A", 1274059473),
                global::Module1.SERT("첢\uF66F", 115256202),
                global::Module1.SERT("", 2090638916),
                global::Module1.SERT("甐璴瘣集", 1877729297),
                global::Module1.SERT("", 1746677318),
                global::Module1.SERT("鉥噘", 1665191470),
                global::Module1.SERT("\uF2F2ᶍ", 697984794),
                global::Module1.SERT("垅嵄", 1213598771),
                global::Module1.SERT("捵䀨", 1933579840),
                global::Module1.SERT("酋鎔", 748012259),
                global::Module1.SERT("␢☾", 80770889),
                global::Module1.SERT("ﬢ\uDDAF쩓₅", 547467235),
                global::Module1.SERT("", 2100192318),
                global::Module1.SERT("", 1875071177),
                global::Module1.SERT("ꇁ⻁⻈⻌⻞⻈", 1173302957),
                global::Module1.SERT("", 1801422308),
                global::Module1.SERT("狙餥", 1914509045),
                global::Module1.SERT("扶釒", 34537939),
                global::Module1.SERT("", 2098602815),
                global::Module1.SERT("", 2116062123),
                global::Module1.SERT("絅ꍛ敨瓝", 574025133),
                global::Module1.SERT("Ꮫ﹁", 1805938983),
                global::Module1.SERT("꒛刢", 2007948612),
                global::Module1.SERT("笷滝", 1182991052),
                global::Module1.SERT("✰ए", 1214796393),
                global::Module1.SERT("횐☯", 2110500334),
                global::Module1.SERT("", 1657525284),
                global::Module1.SERT("", 373409711),
                global::Module1.SERT("ଡ଼၍㷁툐", 854613844),
                global::Module1.SERT("奇眫闣募", 1080754704),
                global::Module1.SERT("䫵镪畛䫵", 415110928),
                global::Module1.SERT("舒喕", 723571190),
                global::Module1.SERT("\uF0EA㹅㌥", 91250756),
                global::Module1.SERT("垆錽抒䨽", 1229527196),
                global::Module1.SERT("횧⾃쀴\u2FE5", 1792123553),
                global::Module1.SERT("", 1388814159),
                global::Module1.SERT("ᅺ죎", 1518427815),
                global::Module1.SERT("ℾ⸛⸛⥢", 2043363932),
                global::Module1.SERT("爀玃", 1478831499),
                global::Module1.SERT("", 462765736),
                global::Module1.SERT("", 1060649697),
                global::Module1.SERT("ᨵ⃐㙳֥", 348607702),
                global::Module1.SERT("檚ꕣ", 204617073),
                global::Module1.SERT("\uE473\uD82B", 664830843),
                global::Module1.SERT("悯又", 1615987447),
                global::Module1.SERT("", 430307163),
                global::Module1.SERT("\uEF55턍\uE9CEᩪ", 1480690283),
                global::Module1.SERT("悒긩鞘舷", 695656595),
                global::Module1.SERT("ꦙ뾂", 1835394628),
                global::Module1.SERT("\u0A11㻓", 89479657),
                global::Module1.SERT("쟹㏓", 290240514),
                global::Module1.SERT("", 363806927),
                global::Module1.SERT("뵤愐鹀루", 1496312873),
                global::Module1.SERT("", 450584261),
                global::Module1.SERT("폄욅\uDC10운", 475236415),
                global::Module1.SERT("렳鼦付", 1972424413),
                global::Module1.SERT("", 294630531),
                global::Module1.SERT("ꥴ鞜皦", 1343223459),
                global::Module1.SERT("㢴ᾷኬ", 537092320),
                global::Module1.SERT("פֿྴ㋫ユ", 1110205312),
                global::Module1.SERT("殎盡窫罰", 476783914),
                global::Module1.SERT("咇䁈庆慄", 914820988),
                global::Module1.SERT("ﻧᱤ", 1987025980),
                global::Module1.SERT("葡桯", 2128013347),
                global::Module1.SERT("", 1026854830),
                global::Module1.SERT("췝ἵ즦ᷟ", 613303843),
                global::Module1.SERT("\uDB59ᔏ೬킸", 309156629),
                global::Module1.SERT("㑫說", 2108190477),
                global::Module1.SERT("爛\uF65D숻⟐", 617129826),
                global::Module1.SERT("", 1976970758),
                global::Module1.SERT("⨼\uF39F㿑㎇", 452443599),
                global::Module1.SERT("鏾识", 1404689838),
                global::Module1.SERT("뫁鎋釾鏷", 2133259431),
                global::Module1.SERT("", 1644089521),
                global::Module1.SERT("귺ꘇ꼅녗", 925747263),
                global::Module1.SERT("", 900933640),
                global::Module1.SERT("쐜퇷┵┶", 1538610642),
                global::Module1.SERT("瓀绪欌", 969418076),
                global::Module1.SERT("ề\uF2BE", 664432889),
                global::Module1.SERT("酖鑍駛뿿", 1169738464),
                global::Module1.SERT("鯍몯", 927852948),
                global::Module1.SERT("\uAB10ꗽ", 1981602860),
                global::Module1.SERT("紁駱誀跠", 592243081),
                global::Module1.SERT("ᜑਇ", 1055283516),
                global::Module1.SERT("傝儌", 1304700059),
                global::Module1.SERT("㪉┱↕", 1531213140),
                global::Module1.SERT("", 1932629700),
                global::Module1.SERT("䫻滌晣泳", 6501749),
                global::Module1.SERT("\uD970\uE9AD탘⡕", 1744348926),
                global::Module1.SERT("\uD8AB٥ͣ\uF60D", 1335396558),
                global::Module1.SERT("蓈妰湁痛", 1051416),
                global::Module1.SERT("㦯ࢗ", 128282567),
                global::Module1.SERT("哂ꃦ", 628695543),
                global::Module1.SERT("ǥҔ", 26174382),
                global::Module1.SERT("\uE101\uD80D", 1759756146),
                global::Module1.SERT("", 1937136734),
                global::Module1.SERT("阝焹拲拭", 391571788),
                global::Module1.SERT("", 617780956),
                global::Module1.SERT("彟焥蟠悧", 765396983),
                global::Module1.SERT("", 1356089375),
                global::Module1.SERT("ⶓモ\uDF10ᰮ", 432097507),
                global::Module1.SERT("똪芡꒖땔", 1795740270),
                global::Module1.SERT("喒煹殌傹", 1853099976),
                global::Module1.SERT("", 1660598671),
                global::Module1.SERT("", 1201185240),
                global::Module1.SERT("\uE09D퇆쪊셛", 738631628),
                global::Module1.SERT("檱蕹騷蔠", 1641024956),
                global::Module1.SERT("♇ⳗ←", 1077704017),
                global::Module1.SERT("\uE7E1", 940684516),
                global::Module1.SERT("麟\uE93E죗", 1266523158),
                global::Module1.SERT("", 303661353),
                global::Module1.SERT("춀\uEF5E", 516341289),
                global::Module1.SERT("\uE804싰\uE3D1얮", 2042533624),
                global::Module1.SERT("龝輝됿闖", 352764183),
                global::Module1.SERT("", 1928587171),
                global::Module1.SERT("", 1872338780),
                global::Module1.SERT("", 1188084704),
                global::Module1.SERT("\uF753﯁\uE422㭧", 1852287670),
                global::Module1.SERT("쑦﷌", 271293084),
                global::Module1.SERT("⏲⎊", 1512981722),
                global::Module1.SERT("", 1880197131),
                global::Module1.SERT("䥫愔袇搇", 21896559),
                global::Module1.SERT("곰嫾", 1731273622),
                global::Module1.SERT("", 1015908438),
                global::Module1.SERT("䛭欐沰", 1159610321),
                global::Module1.SERT("僑礘", 1046809457),
                global::Module1.SERT("\uEAA2\uEB5AĞ᩺", 764962835),
                global::Module1.SERT("绐崀䝦", 1495798695),
                global::Module1.SERT("", 166956979),
                global::Module1.SERT("\uDF74Ⴂ", 6311462),
                global::Module1.SERT("賋ꄶ", 218691063)});
        }
    }
}
