using com.ms.vjsharp.cor;
using java.lang;

namespace com.lornetro.tracecli
{

/// <summary>
/// Un canal est associé à un tracer disque ou visuel et des connexions par defaut ou non 
/// </summary>
[System.ObsoleteAttribute]
public class CTraceCliCanal
    : CTraceCliChanel
{

    /// <summary>
    /// Constructeur du canal spécifiant le nom des viewers ou les fichiers
    /// </summary>
    /// <param name="aCanalName">Nom du canal souhaité</param>
    /// <param name="aLevel">Niveau de trace par défaut, le canal sera inactif</param>
    /// <param name="aViewers">Si le type de trace VIEW est précisé dans aResponsables
    /// les viewers sont ceux donnés en entrée</param>
    /// <param name="aBufferSize">Si le type de trace FILE est précisé dans aResponsables
    /// c'est la taille du buffer */
    /// </param>
    /// <Code>
    /// Deux types de HTML peuvent se retrouver 
    /// <li> sur Connection : 
    ///     le <pre> de début contient la couleur de la ligne   ; 
    ///     il est fermé par un </ pre> dans TraceConnection
    /// <li> sur le client --> le </ html> est envoyé par le CTraceCli dans le doHtmlEnd()
    /// Le <html> est envoye dans le constructeur de CTraceDesti
    /// </Code>
    public CTraceCliCanal(CTraceCli aTraceCli, string aCanalName, int aLevel, string aViewer, int aBufferSize)
        : base(aTraceCli, aCanalName, aLevel, aViewer, aBufferSize)
    {
    }

    /// <summary>
    /// Constructeur du canal en mode vue pour la fenêtre écran standard
    /// </summary>
    /// <param name="aCanalName">Nom du canal souhaité</param>
    /// <param name="aLevel">Niveau de trace par défaut, le canal sera actif</param>
    public CTraceCliCanal(CTraceCli aTraceCli, string aCanalName, int aLevel)
        : base(aTraceCli, aCanalName, aLevel, CTraceCli.MERGER_VIEW, 0)
    {
    }
}
}
