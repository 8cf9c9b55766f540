/*
 * Fills the scene's TextMesh labels from an XML resource chosen by the "jezik" player preference,
 * then adjusts the layout. Start parses the text and copies child elements 0–15, by position, into
 * Tekstovi. It reverses labels 0–6 only for local_ar, and then always wraps label 5.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Xml;

public class XMLParser : MonoBehaviour {

    public TextMesh[] Tekstovi;
    TextAsset aset;
    void Start()
    {
        //Vrshim proveru koji je jezik u pitanju   
        string jezik = PlayerPrefs.GetString("jezik");
        //Ucitavam odgovarejuci txt fajl iz Linkovanog foldera
        aset = Resources.Load("Lokalizacija/" + jezik) as TextAsset;
        XmlDocument xmlDoc = new XmlDocument();             
        xmlDoc.XmlResolver = null;

        // Resources.Load returns null when no TextAsset exists at Lokalizacija/<jezik>, and
        // aset.ToString() then throws.
        xmlDoc.LoadXml(aset.ToString());

        // FirstChild must be the root element, so the text cannot begin with an XML declaration or
        // a comment node.
        XmlNode Node = xmlDoc.FirstChild;
       
         Tekstovi[0].text= Node.ChildNodes[0].InnerText;
         Tekstovi[1].text = Node.ChildNodes[1].InnerText;
         // Label 16 repeats child 1, so Tekstovi needs at least 17 entries.
         Tekstovi[16].text= Node.ChildNodes[1].InnerText;
         Tekstovi[2].text = Node.ChildNodes[2].InnerText;
         Tekstovi[3].text = Node.ChildNodes[3].InnerText;
         Tekstovi[4].text = Node.ChildNodes[4].InnerText;
         Tekstovi[5].text = Node.ChildNodes[5].InnerText;
         Tekstovi[6].text = Node.ChildNodes[6].InnerText;
         Tekstovi[7].text = Node.ChildNodes[7].InnerText;
         Tekstovi[8].text = Node.ChildNodes[8].InnerText;
         Tekstovi[9].text = Node.ChildNodes[9].InnerText;
         Tekstovi[10].text= Node.ChildNodes[10].InnerText;
         Tekstovi[11].text= Node.ChildNodes[11].InnerText;
         Tekstovi[12].text= Node.ChildNodes[12].InnerText;
         Tekstovi[13].text= Node.ChildNodes[13].InnerText;
         Tekstovi[14].text= Node.ChildNodes[14].InnerText;
         Tekstovi[15].text = Node.ChildNodes[15].InnerText;
         if (jezik == "local_ar")
             SrediArapski();
       
        
        SrediSveSemKine();    
    }
   
    public void SrediArapski()
    {
        
        for (int i = 0 ; i < 7; i++)
        {
            // Rebuilds label i one character at a time from the end, so "abc" becomes "cba".
            string pomocna = Tekstovi[i].text;
            Tekstovi[i].text = string.Empty;
            for (int d = 0; d < pomocna.Length; d++)
            {
                Tekstovi[i].text += pomocna[pomocna.Length-d-1];
            }
        }
        
    }

    public void SrediSveSemKine()
    {
        string pomocna = Tekstovi[5].text;
        Tekstovi[5].text = string.Empty;
        int prelomi = 15;
        // Once the index passes prelomi, the next space becomes a line break and the limit moves
        // 15 past it; earlier spaces stay. A 40-character text with spaces at 10, 20 and 30 breaks
        // only at 20, because 30 is under the new limit of 35.
        for (int i = 0; i < pomocna.Length; i++)
        {
            if (i > prelomi)
            {
                
                if (pomocna[i] == ' ')
                {
                    Tekstovi[5].text += "\n";
                    prelomi = i + 15;
                }
                else 
                {
                    Tekstovi[5].text +=pomocna[i];
                }
            }
            else
                Tekstovi[5].text += pomocna[i];
        } 
        
    }

    public void SrediKineski()
    {
        string pomocna = Tekstovi[5].text;
        Tekstovi[5].text = string.Empty;
        int prelomi = 10;
        for (int i = 0; i < pomocna.Length; i++)
        {
            // Breaks after each character that passes the limit, whatever the character is:
            // indexes 0–11 form the first line, then 12–22.
            if (i > prelomi)
            {
                Tekstovi[5].text += pomocna[i] + "\n";
                prelomi = i + 10;
            }
            else
                Tekstovi[5].text += pomocna[i];
        } 
    }
}
