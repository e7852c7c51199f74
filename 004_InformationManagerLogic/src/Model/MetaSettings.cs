/*
 * Per-page metadata: author, title, description, keywords, robots flags, display date and time,
 * expiry settings, cache-control choice, help ID and CHM directory flag, plus a Dirty flag. Every
 * property setter compares the incoming value with the stored field. It raises Dirty only when
 * they differ, and then stores the value. The class itself only ever sets Dirty to true.
 * NodeSettings.Save resets it after writing. NodeSettings.Load assigns through these setters, so
 * loaded values that differ from the current ones leave the object dirty.
 */
namespace InformationManagerLogic.Model
{
    using System;

    /// <summary>
    /// Metadaten einer Seite
    /// </summary>
    public class MetaSettings
    {
        /// <summary>
        /// Dirty
        /// </summary>
        private bool _dirty;

        /// <summary>
        /// Autor
        /// </summary>
        private string author;

        /// <summary>
        /// Titel
        /// </summary>
        private string title;

        /// <summary>
        /// Beschreibung
        /// </summary>
        private string description;

        /// <summary>
        /// Schlüsselwörter
        /// </summary>
        private string keywords;

        /// <summary>
        /// Robots: noindex
        /// </summary>
        private bool robotsnoindex;

        /// <summary>
        /// Robots: nofollow
        /// </summary>
        private bool robotsnofollow;

        /// <summary>
        /// Datum aktiv
        /// </summary>
        private bool isdate;

        /// <summary>
        /// Uhrzeit aktiv
        /// </summary>
        private bool istime;

        /// <summary>
        /// Datum
        /// </summary>
        private DateTime date;

        /// <summary>
        /// Uhrzeit
        /// </summary>
        private DateTime time;

        /// <summary>
        /// Telefonerkennung aktiv
        /// </summary>
        private bool istelephone;

        /// <summary>
        /// Telefonnummern erkennen
        /// </summary>
        private bool recognizetelephone;

        /// <summary>
        /// Ablaufdatum aktiv
        /// </summary>
        private bool isdateexpires;

        /// <summary>
        /// Ablaufzeit aktiv
        /// </summary>
        private bool istimeexpires;

        /// <summary>
        /// Ablaufdatum
        /// </summary>
        private DateTime dateexpires;

        /// <summary>
        /// Ablaufzeit
        /// </summary>
        private DateTime timeexpires;

        /// <summary>
        /// Ablauf in Sekunden
        /// </summary>
        private int secondsexpires;

        /// <summary>
        /// Cachecontrol
        /// </summary>
        private Consts.CacheControls cachecontrol;

        /// <summary>
        /// Pragma-Cachecontrol
        /// </summary>
        private bool ispragmacachecontrol;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public MetaSettings()
        {
            // Only the expiry seconds get an explicit start value; -1 is also the fallback
            // NodeSettings.Load uses when the secondsexpires element is missing. All other fields
            // keep their type defaults: null strings (except helpid), false flags,
            // DateTime.MinValue dates and CacheControls.None (0).
            this.secondsexpires = -1;
        }

        /// <summary>
        /// Autor
        /// </summary>
        public string Author
        {
            get
            {
                return this.author;
            }

            set
            {
                // String != compares contents ordinally, so assigning an equal string leaves Dirty
                // as it is, but null and "" count as different. A fresh instance has a null
                // author, and NodeSettings.Load assigning "" for a missing element therefore marks
                // it dirty.
                if (this.author != value)
                {
                    this.Dirty = true;
                }
                // The value is stored even when unchanged, so the field always matches the last
                // assignment; the same compare-then-store pattern repeats in every setter below.
                this.author = value;
            }
        }

        /// <summary>
        /// Titel
        /// </summary>
        public string Title
        {
            get
            {
                return this.title;
            }

            set
            {
                if (this.title != value)
                {
                    this.Dirty = true;
                }
                this.title = value;
            }
        }

        /// <summary>
        /// Beschreibung
        /// </summary>
        public string Description
        {
            get
            {
                return this.description;
            }

            set
            {
                if (this.description != value)
                {
                    this.Dirty = true;
                }
                this.description = value;
            }
        }

        /// <summary>
        /// Schlüsselwörter
        /// </summary>
        public string Keywords
        {
            get
            {
                return this.keywords;
            }

            set
            {
                if (this.keywords != value)
                {
                    this.Dirty = true;
                }
                this.keywords = value;
            }
        }

        /// <summary>
        /// Robots: noindex
        /// </summary>
        public bool RobotsNoIndex
        {
            get
            {
                return this.robotsnoindex;
            }

            set
            {
                // For the flags the check is a plain bool comparison: assigning false on a fresh
                // instance changes nothing, assigning true marks the settings dirty.
                if (this.robotsnoindex != value)
                {
                    this.Dirty = true;
                }
                this.robotsnoindex = value;
            }
        }

        /// <summary>
        /// Robots: nofollow
        /// </summary>
        public bool RobotsNoFollow
        {
            get
            {
                return this.robotsnofollow;
            }

            set
            {
                if (this.robotsnofollow != value)
                {
                    this.Dirty = true;
                }
                this.robotsnofollow = value;
            }
        }

        /// <summary>
        /// Datum aktiv
        /// </summary>
        public bool IsDate
        {
            get
            {
                return this.isdate;
            }

            set
            {
                if (this.isdate != value)
                {
                    this.Dirty = true;
                }
                this.isdate = value;
            }
        }

        /// <summary>
        /// Uhrzeit aktiv
        /// </summary>
        public bool IsTime
        {
            get
            {
                return this.istime;
            }

            set
            {
                if (this.istime != value)
                {
                    this.Dirty = true;
                }
                this.istime = value;
            }
        }

        /// <summary>
        /// Datum
        /// </summary>
        public DateTime Date
        {
            get
            {
                return this.date;
            }

            set
            {
                // DateTime inequality compares only Ticks and ignores Kind, so a value that
                // differs from the stored one only in Kind does not mark the settings dirty.
                if (this.date != value)
                {
                    this.Dirty = true;
                }
                this.date = value;
            }
        }

        /// <summary>
        /// Uhrzeit
        /// </summary>
        public DateTime Time
        {
            get
            {
                return this.time;
            }

            set
            {
                if (this.time != value)
                {
                    this.Dirty = true;
                }
                this.time = value;
            }
        }

        /// <summary>
        /// Telefonerkennung aktiv
        /// </summary>
        public bool IsTelephone
        {
            get
            {
                return this.istelephone;
            }

            set
            {
                if (this.istelephone != value)
                {
                    this.Dirty = true;
                }
                this.istelephone = value;
            }
        }

        /// <summary>
        /// Telefonnummern erkennen
        /// </summary>
        public bool RecognizeTelephone
        {
            get
            {
                return this.recognizetelephone;
            }

            set
            {
                if (this.recognizetelephone != value)
                {
                    this.Dirty = true;
                }
                this.recognizetelephone = value;
            }
        }

        /// <summary>
        /// Ablaufdatum aktiv
        /// </summary>
        public bool IsDateExpires
        {
            get
            {
                return this.isdateexpires;
            }

            set
            {
                if (this.isdateexpires != value)
                {
                    this.Dirty = true;
                }
                this.isdateexpires = value;
            }
        }

        /// <summary>
        /// Ablaufzeit aktiv
        /// </summary>
        public bool IsTimeExpires
        {
            get
            {
                return this.istimeexpires;
            }

            set
            {
                if (this.istimeexpires != value)
                {
                    this.Dirty = true;
                }
                this.istimeexpires = value;
            }
        }

        /// <summary>
        /// Ablaufdatum
        /// </summary>
        public DateTime DateExpires
        {
            get
            {
                return this.dateexpires;
            }

            set
            {
                // Expiry date and expiry time are separate DateTime fields, each paired with its
                // own enable flag (IsDateExpires, IsTimeExpires); this setter does not look at
                // either flag and accepts any date.
                if (this.dateexpires != value)
                {
                    this.Dirty = true;
                }
                this.dateexpires = value;
            }
        }

        /// <summary>
        /// Ablaufzeit
        /// </summary>
        public DateTime TimeExpires
        {
            get
            {
                return this.timeexpires;
            }

            set
            {
                if (this.timeexpires != value)
                {
                    this.Dirty = true;
                }
                this.timeexpires = value;
            }
        }

        /// <summary>
        /// Ablauf in Sekunden
        /// </summary>
        public int SecondsExpires
        {
            get
            {
                return this.secondsexpires;
            }

            set
            {
                // On a fresh instance the field is already -1, so assigning -1 (the Load fallback)
                // leaves Dirty unchanged, while 0 or any other number sets it.
                if (this.secondsexpires != value)
                {
                    this.Dirty = true;
                }
                this.secondsexpires = value;
            }
        }

        /// <summary>
        /// Cachecontrol
        /// </summary>
        public Consts.CacheControls CacheControl
        {
            get
            {
                return this.cachecontrol;
            }

            set
            {
                // Enum values compare by their underlying int. NodeSettings.Load casts the stored
                // int without a range check, so a number outside None (0) to NoStore (4) can
                // arrive here and is stored as it is.
                if (this.cachecontrol != value)
                {
                    this.Dirty = true;
                }
                this.cachecontrol = value;
            }
        }

        /// <summary>
        /// Pragma-Cachecontrol
        /// </summary>
        public bool IsPragmaCacheControl
        {
            get
            {
                return this.ispragmacachecontrol;
            }

            set
            {
                if (this.ispragmacachecontrol != value)
                {
                    this.Dirty = true;
                }
                this.ispragmacachecontrol = value;
            }
        }

        /// <summary>
        /// Help-ID der Seite (CHM)
        /// </summary>
        public string HelpId
        {
            get
            {
                return this.helpid;
            }

            set
            {
                // helpid starts as "" rather than null. A Load fallback of "" for a missing helpid
                // element therefore does not mark the settings dirty. This differs from title,
                // author, description and keywords, which start null.
                if (this.helpid != value)
                {
                    this.Dirty = true;
                }
                this.helpid = value;
            }
        }

        /// <summary>
        /// Declared next to its property; the initializer runs before the constructor body, so
        /// HelpId is never null unless null is assigned.
        /// </summary>
        private string helpid = "";

        /// <summary>
        /// Seite als Verzeichnis im CHM-Inhaltsverzeichnis
        /// </summary>
        public bool ChmDirectory
        {
            get
            {
                return this.chmdirectory;
            }

            set
            {
                // Same change check as the other flags; NodeSettings writes and reads this value
                // as the chmdirectory element.
                if (this.chmdirectory != value)
                {
                    this.Dirty = true;
                }
                this.chmdirectory = value;
            }
        }

        private bool chmdirectory;

        /// <summary>
        /// Dirty
        /// </summary>
        public bool Dirty
        {
            get
            {
                return this._dirty;
            }

            set
            {
                // No change check here. Assigning false is how the owner acknowledges a save, as
                // NodeSettings.Save does after writing the file; assigning true forces the next
                // save to write.
                this._dirty = value;
            }
        }
    }
}
