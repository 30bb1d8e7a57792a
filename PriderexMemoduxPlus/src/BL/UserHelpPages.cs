/*
 * Maps help topics to the context IDs used to open the user help. Each constant is a string ID
 * rather than a number, and the class holds no logic.
 */
namespace Priderex.MemoduxPlus.BL
{
    internal class UserHelpPages
    {
        public const string IDH_anmelden = "7";
        public const string IDH_benutzungdeswrterbuches = "35";
        public const string IDH_beschreibungderbenutzereinstellungen = "37";
        public const string IDH_beschreibungderlektionsauswahl = "93";
        public const string IDH_beschreibungdermemobox = "50";
        public const string IDH_beschreibungdermenleiste = "91";
        public const string IDH_beschreibungdesbereichesarena = "48";
        public const string IDH_beschreibungdesbereichescampus = "47";
        public const string IDH_beschreibungdesbereichesludus = "49";
        public const string IDH_beschreibungdesbereichesschola = "46";
        public const string IDH_einenbenutzererstellen = "126";
        public const string IDH_einsausvier = "16";
        public const string IDH_flektierenaufzeit = "18";
        public const string IDH_flektionsbungen = "140";
        public const string IDH_gegensatzpaare = "141";
        public const string IDH_grammatiklernen = "11";
        public const string IDH_grammatiktesten = "55";
        public const string IDH_grammatikbungen = "14";
        public const string IDH_highscore = "131";
        public const string IDH_memory = "21";
        public const string IDH_vokabelneinprgen = "9";
        /// <summary>
        /// The variants ending in 1 have their own IDs (32 and 33), which differ from those of the
        /// unnumbered names (9 and 10), so they point at separate topics.
        /// </summary>
        public const string IDH_vokabelneinprgen1 = "32";
        public const string IDH_vokabelntesten = "10";
        public const string IDH_vokabelntesten1 = "33";
        /// <summary>
        /// IDH_wortartbungen and IDH_wortartzuordnungen share ID 128, so both open the same help
        /// topic.
        /// </summary>
        public const string IDH_wortartbungen = "128";
        public const string IDH_wortartzuordnungen = "128";
        public const string IDH_wortbedeutungsbungen = "13";
        public const string IDH_wortbildungsbungen = "62";
        public const string IDH_wrterschlange = "22";
        /// <summary>
        /// IDH_zuordnungsbungen and IDH_bersetzungsbungen both use 127. Changing one value
        /// separates them, while changing both keeps them on one topic.
        /// </summary>
        public const string IDH_zuordnungsbungen = "127";
        public const string IDH_bermemoduxplus = "4";
        public const string IDH_bersetzungsbungen = "127";
    }
}
