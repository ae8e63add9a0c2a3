/*
 * Sends model notes to Thermal Desktop and reads them back through the document's proxy, reporting
 * the status of each proxy call through ThermalDesktop.CheckStatus. Notes does the transfer:
 * CreateIn binds to a document's proxy and then pushes, Update pushes, and UpdateFromTD fetches a
 * fresh copy and applies it onto the current instance. RcNotesData holds the serialized fields as
 * lists that share one index per note, and its own transfer methods throw. ToString lists each
 * note as a title line followed by its text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using OpenTDv63.Utility;

namespace OpenTDv63
{
    /// <summary>Model notes</summary>
    public class Notes : RcNotesData
    {
        public override void Update()
        {
            ThermalDesktop.CheckStatus(TdProxy.SetRcNotes(this));
        }

        public override void UpdateFromTD()
        {
            RcNotesData tdData;
            ThermalDesktop.CheckStatus(TdProxy.GetRcNotes(out tdData));
            // The fetched values are applied to this instance rather than replacing it, so
            // existing references to this object see the new notes.
            ObjectMapper.CopyProperties(tdData, this);
        }

        public override void CreateIn(ThermalDesktop td)
        {
            // The proxy has to be set before Update, because Update sends the notes through
            // TdProxy.
            setTdProxy(td.TdProxy);
            this.Update();
        }

        /// <summary>Clear all the notes</summary>
        public void Clear()
        {
            Titles.Clear();
            Texts.Clear();
            Passwords.Clear();
            // All four per-note lists are cleared together so that their indexes stay aligned.
            _HasPassword.Clear();
        }
    }

    /// <summary>.NET runtime representation of notes</summary>
    [DataContract]
    [KnownType(typeof(Notes))]
    public class RcNotesData : OpenTDObject, ITdDerived
    {
        public RcNotesData()
        {
            ShowOnStartup = 0;
            Titles = new List<string>();
            Texts = new List<string>();
            Passwords = new List<string>();
            _HasPassword = new List<bool>();
        }

        /// <summary>
        /// Only Notes can talk to Thermal Desktop, so calling this on a plain RcNotesData throws.
        /// </summary>
        public override void Update()
        {
            throw new OpenTDException("Method not implemented.");
        }

        public override void UpdateFromTD()
        {
            throw new OpenTDException("Method not implemented.");
        }

        public override void CreateIn(ThermalDesktop td)
        {
            throw new OpenTDException("Method not implemented.");
        }

        double ITdDerived.TdVersion { get { return 5.0; } }
        string ITdDerived.TdSourcePathname { get { return @"src\Misc\RcNotes.cpp"; } }
        string ITdDerived.TdClassName { get { return null; } }

        /// <summary>Whether to show the notes on startup</summary>
        [DataMember]
        public int ShowOnStartup { get; set; }

        /// <summary>Titles of notes</summary>
        [DataMember]
        public List<string> Titles { get; set; }

        /// <summary>Texts/body of notes</summary>
        [DataMember]
        public List<string> Texts { get; set; }

        /// <summary>Passwords to unlock notes</summary>
        [DataMember]
        public List<string> Passwords { get; set; }

        /// <summary>Whether or not the note has a non null password</summary>
        public List<Boolean> HasPassword { get { return _HasPassword; } }

        /// <summary>Whether or not the note has a non null password - backing field for temporary serialization</summary>
        [DataMember]public List<Boolean> _HasPassword { get; set; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // The loop is bounded by Texts, and Titles may be shorter: with three texts and two
            // titles, the third note prints "(untitled)", as does an empty title.
            for (int i = 0; i < Texts.Count; i++)
            {
                if (Titles.Count > i && Titles[i] != string.Empty)
                    sb.Append(Titles[i] + "\n");
                else
                    sb.Append("(untitled)\n");
                sb.Append(Texts[i] + "\n");
            }
            return sb.ToString();
        }
    }
}
