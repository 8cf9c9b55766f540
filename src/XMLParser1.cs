/*
 * Loads localized text the same way as XMLParser for a second set of labels, but takes the child
 * elements out of order. Children 16, 13, 14, 17, 2, 21, 22, 18, 20, 19 and 23 fill Tekstovi 0–10,
 * so the root needs at least 24 children. The reversal for local_ar still covers labels 0–6, and
 * the wrapping applies to label 7.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Xml;

public class XMLParser1 : MonoBehaviour {

    public TextMesh[] Tekstovi;
    TextAsset aset;
    // Use this for initialization
   
    void Start()
    {
        //Vrshim proveru koji je jezik u pitanju   
        string jezik = PlayerPrefs.GetString("jezik");
        //Ucitavam odgovarejuci txt fajl iz Linkovanog foldera
        aset = Resources.Load("Lokalizacija/" + jezik) as TextAsset;

        XmlDocument xmlDoc = new XmlDocument();
        // A null XmlResolver stops the parser from fetching external DTDs or entities that the
        // text refers to.
        xmlDoc.XmlResolver = null;

        xmlDoc.LoadXml(aset.ToString());

        int djcici = xmlDoc.FirstChild.ChildNodes.Count;

        XmlNode Node =  xmlDoc.FirstChild;
        
        // Each label takes a child by its position, not by its tag name, so reordering the XML
        // moves text to different labels.
        Tekstovi[0].text = Node.ChildNodes[16].InnerText;
        Tekstovi[1].text = Node.ChildNodes[13].InnerText;
        Tekstovi[2].text = Node.ChildNodes[14].InnerText;
        Tekstovi[3].text = Node.ChildNodes[17].InnerText;
        Tekstovi[4].text = Node.ChildNodes[2].InnerText;
        Tekstovi[5].text = Node.ChildNodes[21].InnerText;
        Tekstovi[6].text = Node.ChildNodes[22].InnerText;
        Tekstovi[7].text = Node.ChildNodes[18].InnerText;
        Tekstovi[8].text = Node.ChildNodes[20].InnerText;
        Tekstovi[9].text = Node.ChildNodes[19].InnerText;
        Tekstovi[10].text = Node.ChildNodes[23].InnerText;
        
        if (jezik == "local_ar")
            SrediArapski();

        SrediSveSemKine();
    }

    public void SrediArapski()
    {

        for (int i = 0; i < 7; i++)
        {
            string pomocna = Tekstovi[i].text;
            Tekstovi[i].text = string.Empty;
            for (int d = 0; d < pomocna.Length; d++)
            {
                Tekstovi[i].text += pomocna[pomocna.Length - d - 1];
            }
        }

    }

    public void SrediSveSemKine()
    {
      
        string pomocna = Tekstovi[7].text;
        Tekstovi[7].text = string.Empty;
        // Wraps label 7 at the first space after index 9, then at the first space more than 9 past
        // that break. For "aa bb cc dd ee ff gg" only the space at 11 breaks, because the next
        // limit is 20.
        int prelomi = 9;
        for (int i = 0; i < pomocna.Length; i++)
        {
            if (i > prelomi)
            {
                
                if (pomocna[i] == ' ')
                {
                    Tekstovi[7].text += "\n";
                    prelomi = i + 9;
                }
                else 
                {
                    Tekstovi[7].text += pomocna[i];
                }
            }
            else
                Tekstovi[7].text += pomocna[i];
        }
         
        
    }

    public void SrediKineski()
    {
        // Works the same way as SrediKineski in XMLParser, on label 5.
        string pomocna = Tekstovi[5].text;
        Tekstovi[5].text = string.Empty;
        int prelomi = 10;
        for (int i = 0; i < pomocna.Length; i++)
        {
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
