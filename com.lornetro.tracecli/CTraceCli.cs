using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java;
using java.lang;
using java.net;
using java.util;

namespace com.lornetro.tracecli
{

[JavaInterfaces("1;com/lornetro/tracecli/ITracer;")]
public class CTraceCli
	: ITracer
{

// Version
public const string
	TRACE_VERSION = "20021113";

// Etat
public const string
	TRACE_ON  = "on";
public const string
	TRACE_OFF = "off";

// Connexion par défaut 
public const string
	DEFAULT_SERVER = "localhost";
public const int
    DEFAULT_PORT = 1515;

// Informations a recuperees
public const int
	INFO_ID           = 1;
public const int
	INFO_OPEN         = 2;
public const int
	INFO_DEFAULT_HOST = 3;
public const int
	INFO_DEFAULT_PORT = 4;
public const int
	INFO_NB_CONNS    = 5;
public const int
	INFO_NB_CHANELS     = 6;

// Méthodes de fusion des canaux en temps réel (avant arrivée sur Traceur)
public const string
	MERGER_VIEW = "VIEW";
public const string
	MERGER_FILE = "FILE";

// Type de canaux (sur le Traceur)
public const int
	CANAL_UNKNOWN = 0;

// Séparateur d'un canal fils (ce qui est avant le caractère est le préfixe)
public const char
	CANAL_PREFIX_SEPARATOR = '_';

// Constantes
public const int
    NB_ASK_TIME_REF     = 10;
public const int
    TIMEOUT_SOCKET      = 500;
public const char
    TRACE_PROTOCOLE_DELIM = '|';
public const char
    TRACE_LINE_DELIM     = '§';
public const char
    TRACE_CR_DELIM       = '£';
public const char
    TRACE_TEXT_DELIM     = '>';
public const char
    TRACE_TIME_DELIM     = ':';
public const char
    TRACE_MILL_DELIM     = '~';
public const char
	TRACE_OBJ_FLAG       = '¨';
public const string
	TRACE_OBJ_DELIM      = "^^";

public const string 
	TRACE_EXCEPTION_LIB = "ERROR\n";

// chaine "[Y]" correspond a totalite a l'instance d'un objet
public const char
	TRACE_INSTANCE_DELIM = ':';
//
// Type de messages
//
public const char
	TRACE_QUIT    = 'Q';
public const char
	TRACE_OPEN    = 'O';
public const char
	TRACE_ADDTEXT = 'T';
public const char
	TRACE_ADDLINE = 'L';
public const char
	TRACE_ADDTRAME= 'B';
public const char
	TRACE_NEWLINE = 'N';
public const char
	TRACE_CLOSE   = 'C';
public const char
	TRACE_TIME    = 'I';
public const char
	TRACE_TIMEINFOS= 'F'; // dans un premier temps cette commande va permettre de dater en ms l'arrivee sur le client de la trace associee
public const char
	TRACE_TEST    = 'Z';
public const char
	TRACE_FROM    = 'R';
public const char
	TRACE_PARAMETERS= 'P';


//
// Couleurs dans fenetres
//
public const int
	TRACE_RED_D   =  0;
public const int
	TRACE_GREEN_D =  1;
public const int
	TRACE_BLUE_D  =  2;
public const int
	TRACE_VIN     =  3;
public const int
	TRACE_BLUE_V  =  4;
public const int
	TRACE_BROWN   =  5;
public const int
	TRACE_GREY    =  6;
public const int
	TRACE_RED     =  7;
public const int
	TRACE_GREEN   =  8;
public const int
	TRACE_BLUE    =  9;
public const int
	TRACE_ROSE    = 10;
public const int
	TRACE_BLUE_L  = 11;
public const int 
	TRACE_YELLO   = 12;
public const int
	TRACE_GREY_L  = 13;
public const int 
	TRACE_WHITE   = 14;
public const int 
	TRACE_BLACK   = 15;
public const int
	TRACE_MAX_COLOR = 16;

//
// Flags pour informations à retourner
//
[JavaFlags(8 | 16)]
public const int
	INFO_CNXS = 1;
[JavaFlags(8 | 16)]
public const int
	INFO_CHANELS = 2;
[JavaFlags(8 | 16)]
public const int
	INFO_MODULES = 4;

//
// Flags pour présentations des informations
//
[JavaFlags(8 | 16)]
public const int
    INFOS_TEXT = 1;
[JavaFlags(8 | 16)]
public const int
    INFOS_HTML = 2;


private const string
	NO_NAME = "???";

//
// Parametres d'un client
//
// Contient la liste des connexions a des tracers de disponibles
private CTraceCliConns
	pConns;
// Contient la liste des canaux du client
private CTraceCliChanels
	pChanels;

// Nom du client
private string
	pClientName;
// Id de l'instance de la VM 
private string
	pInstanceId;
// Etat Trace actif ou non
private bool
	pTraceOn;

// Indique qu'il y a une connexion possible par défaut par connexion TCP/IP 
private bool
	pHasDefaultConn;
// Connexion réseau par défaut pour ce client
private string
	pDefaultHost;
private int
	pDefaultPort;

// Canal Objet associé au timb
private CTraceCliChanel
	pDefaultCanal;

// Tracer local
private CTracerLocal
	pTraceLocal;

// Traces Buffers 
private CTraceBuffers
	pTraceBuffers;

// Stock des modules filtrés de non diffusion des traces (tous autrement)
private Hashtable
	pModuleFilters;

// Niveau par defaut (exemple 10)
private int
	pDefaultLevel;

// Chronometrage
private ITraceTimer
    pTimer;
private bool
    pTimerOn;

//
// Constructeurs
//
//   aClientName = Nom du client
//   aTraceOn    = Si true, les messages sont envoyés sur les canaux à émission active et supérieur au niveau demandé
//                 sinon émission désactivée et tous les canaux sont fermé de toutes façons !
//   aDefaultHost = Responsable par défaut ; si null pas de connexion par défaut
//   aDefaultPort = Port de communication (le traceur a un port par défaut)
//
//   aDefaultLevel optionnel : si pas passé dafaultlevel = 0 ; si passé creation d'un canal par defaut 
public CTraceCli(string aClientName, bool aTraceOn, string aDefaultHost, int aDefaultPort)
{
	// Every field is reset before setTraceOn and setDefaultConn run, because setDefaultConn reads
	// hasConnOpened and so needs pConns built first.
	pInstanceId = null;
	pTraceOn = false;
	pHasDefaultConn = false;
	pDefaultHost = null;
	pDefaultPort = 0;
	pDefaultCanal = null;
	pTimer = null;
    pModuleFilters = new Hashtable();
    pDefaultLevel = 0;
    pTimerOn = false;

	pClientName = aClientName;

	setTraceOn(aTraceOn);

	// The local tracer is created before the buffer pool, connections and channels, since each of
	// them receives it in its constructor.
	pTraceLocal = new CTracerLocal(aClientName);
	pTraceBuffers = new CTraceBuffers(pTraceLocal);
	pTimer = new CTraceTimer();

	pConns    = new CTraceCliConns(pTraceLocal, this);
	pChanels  = new CTraceCliChanels(pTraceLocal, this);

	// Called last: with no connection open yet, the host and port are kept only when the host is
	// non-null and the port is above zero.
	setDefaultConn(aDefaultHost, aDefaultPort);
}

public CTraceCli(string aClientName, bool aTraceOn, string aDefaultHost, int aDefaultPort, int aDefaultLevel)
	: this(aClientName, aTraceOn, aDefaultHost, aDefaultPort)
{
	pDefaultLevel = aDefaultLevel;
	// Unlike the four-argument constructor, this one always creates a first channel named after
	// the client, which becomes the default channel.
	newChanel(aTraceOn, aClientName, aDefaultLevel);
}

//
// Le set du info Id associe des infos specifique au canal
// notamment aTraceOn est respecte immediatement, si trace Off aucune connexion n'aura lieu meme par defaut
// de meme si defaultPort par exemple est modifie alors seules les nouvelles connexions utiliserons cette nouvelle valeur
//
public virtual void setInstanceId(string aInstanceId)
{
    pInstanceId = aInstanceId;
}

public virtual string getInstanceId()
{
    return pInstanceId;
}

public virtual bool hasInstanceId()
{
    return (pInstanceId != null);
}

public virtual void setLocalTraceFileOn(bool aTraceFileOn)
{
	pTraceLocal.setTraceFileOn(aTraceFileOn);
}

/// <summary>
/// Demande le filtrage d'un module
/// </summary>
/// <param name="aModuleName">Nom du module</param>
/// <param name="aFilter">Si true on ne diffuse pas les traces du module ; si false elle ne sont pas filtrées</param>
public virtual void setModuleFilter(string aModuleName, bool aFilter)
{
    // A true value means the module's traces are withheld; traceModuleFilter reports the opposite.
    pModuleFilters.put(aModuleName, new Boolean(aFilter));
}

public virtual void setTraceOn(bool aTraceOn)
{
	pTraceOn = aTraceOn;
}

public virtual void setTraceOn()
{
    setTraceOn(true);
}

public virtual void setTraceOff()
{
    setTraceOn(false);
}

public virtual bool isTraceOn()
{
	return pTraceOn;
}

public virtual void setTraceTimer(ITraceTimer aTimer)
{
    pTimer = aTimer;
}


/// <summary>
/// Connexion par défaut
/// </summary>
/// <param name="aDefaultHost">Nom du serveur ; si null pas de connexion par défaut</param>
/// <param name="aDefaultPort">Port du serveur</param>
public virtual void setDefaultConn(string aDefaultHost, int aDefaultPort)
{
	// Once any connection is open the call is silently ignored, so the default host and port can
	// change only before the first connection.
	if(!hasConnOpened())
	{
		// A null host or a port of zero or below clears the flag but leaves the previously stored
		// host and port in place.
		pHasDefaultConn = (aDefaultHost != null) && (aDefaultPort > 0);

		if(pHasDefaultConn)
		{
			//
			// Initialisations du client
			// 
			pDefaultHost = aDefaultHost;
			pDefaultPort = aDefaultPort;
		}
	}
}

public virtual string getDefaultHost()
{
    return pDefaultHost;
}

public virtual int getDefaultPort()
{
    return pDefaultPort;
}

public virtual CTraceCliChanel getDefaultChanel()
{
	if(hasDefaultChanel())
		return pDefaultCanal;

	// Reached also when a default channel exists but no connection is open; the local trace is
	// written only when there is no channel at all.
	if(pDefaultCanal == null)
		pTraceLocal.trace(this, ITracer.LEVEL_DEBUG, ".addTextInChanel: no default canal !");

	return null;
}

public virtual bool hasDefaultChanel()
{
    return (hasConnOpened() && pDefaultCanal != null);
}

public virtual ITracer getDefaultTracer()
{
	return getDefaultChanel();
}

public virtual string getInfo(int aInfoId)
{
	switch (aInfoId)
	{
	case CTraceCli.INFO_ID:
	return getClientName();
	case CTraceCli.INFO_OPEN:
	return StringImpl.valueOf(hasConnOpened());
	case CTraceCli.INFO_DEFAULT_HOST:
	return getDefaultHost();
	case CTraceCli.INFO_DEFAULT_PORT:
	return StringImpl.valueOf(getDefaultPort());
	case CTraceCli.INFO_NB_CONNS:
	    return StringImpl.valueOf(getNbConns());
	case CTraceCli.INFO_NB_CHANELS:
	    return StringImpl.valueOf(getNbChanels());
	}


	// Unknown ids give null rather than an exception; getInfos keeps that null in the matching
	// slot.
	return null;
}

public virtual string[] getInfos(int[] aInfoIds)
{
	int wNbInfos = 0;
	// A null id array yields an empty result, not null.
	if(aInfoIds != null)
		wNbInfos = aInfoIds.Length;

	string[] wInfos = new string[wNbInfos];

	for(int wI = 0;wI<wNbInfos;wI++)
		wInfos[wI] = getInfo(aInfoIds[wI]);

	return wInfos;
}

/// <summary>
/// Retourne le niveau du canal par défaut
/// </summary>
/// <returns></returns>
public virtual int getLevel()
{
    // With no connection the stored default level is returned even if the default channel has its
    // own level.
    if (hasConnOpened() && pDefaultCanal != null)
        return pDefaultCanal.getLevel();
    else
        return pDefaultLevel;
}

/// <summary>
/// Changement du niveau de trace general (sur tous les canaux)
/// </summary>
/// <param name="aDefaultLevel">le nouveau niveau des canaux</param>
public virtual void setDefaultLevel(int aDefaultLevel)
{
    // Overrides the level of every existing channel, including ones created with an explicit
    // level.
    pDefaultLevel = aDefaultLevel;
    Enumeration wEnum = pChanels.elements();
    while(wEnum.hasMoreElements())
    {
        CTraceCliChanel wCanal = (CTraceCliChanel) wEnum.nextElement();
        wCanal.setLevel(aDefaultLevel);
    }
}


/// <summary>
/// Retourne le tracer local (les traces des connexions ferme seront vue en locale)
/// </summary>
/// <returns>Le tracer local</returns>
[JavaFlags(0)]
public virtual ITracer getLocalTracer()
{
	return pTraceLocal;
}

public virtual bool isLocalTraceFileOn()
{
	return pTraceLocal.isTraceFileOn();
}

/// <summary>
/// Indique qu'une connexion au host et port donné est la connexion par defaut
/// </summary>
/// <param name="aHost">Nom du serveur</param>
/// <param name="aPort">Port du serveur</param>
/// <returns>True le serveur="host" et le port="port" est la connexion par defaut</returns>
public virtual bool isTheDefaultConn(string aHost, int aPort)
{
	// Host comparison ignores case, so "LocalHost" and "localhost" match on the same port.
	return (StringImpl.equalsIgnoreCase(pDefaultHost, aHost)
			&& (pDefaultPort == aPort));
}

//-----------------------------------------------------------
//
// Accès à la liste des connexions libres/utilisées 
//
public virtual int getNbConns()
{
	return pConns.size();
}

public virtual CTraceCliConns getConns()
{
	return pConns;
}

public virtual ArrayList getConnsList()
{
	ArrayList wAL = new ArrayList();

	Enumeration wEnum = pConns.elements();
	while(wEnum.hasMoreElements())
		wAL.add(wEnum.nextElement());

	return wAL;
}

public virtual bool hasConnOpened()
{
    // Any entry in the connection list counts as opened; the default connection need not be among
    // them.
    return !pConns.isEmpty();
}

public virtual bool hasDefaultConnOpened()
{
    return (pHasDefaultConn && pConns.hasDefaultConnOpened(pDefaultHost, pDefaultPort));
}


//
// Accès à la liste des canaux
//
public virtual int getNbChanels()
{
	return pChanels.size();
}

public virtual Hashtable getChanels()
{
	return pChanels;
}

public virtual ArrayList getChanelsList()
{
	ArrayList wAL = new ArrayList();

	Enumeration wEnum = pChanels.elements();
	while(wEnum.hasMoreElements())
		wAL.add(wEnum.nextElement());

	return wAL;
}

public virtual bool hasChanel(string aCanalName)
{
	return pChanels.containsKey(aCanalName);
}

public virtual CTraceCliChanel getChanel(string aCanalName)
{
	return (CTraceCliChanel) pChanels.get(aCanalName);
}

/// <summary>
/// Compte les canaux pour un prefixe de canal donne
/// </summary>
/// <param name="aPrefix">Préfixe du canal selon la regle : PrefixeCanal_NameCanal</param>
/// <returns></returns>
public virtual int countChanels(string aPrefix)
{
	int wNbCanaux = 0;
	string wCanalPrefixName;

	Enumeration wEnum = pChanels.elements();
	while(wEnum.hasMoreElements())
	{
		wCanalPrefixName = (((CTraceCliChanel) wEnum.nextElement()).getCanalPrefixName());
		// Prefix comparison ignores case; a channel's prefix is what precedes the '_' separator in
		// its name.
		if(StringImpl.equalsIgnoreCase(aPrefix, wCanalPrefixName))
			wNbCanaux ++;
	}

	return wNbCanaux;
}


/// <summary>
/// Ferme tous les canaux
/// </summary>
public virtual void closeAllChanels()
{
	Enumeration wEnum = pChanels.elements();
	while(wEnum.hasMoreElements())
	{
		CTraceCliChanel wCanal = (CTraceCliChanel) wEnum.nextElement();
		wCanal.closeCanal();
	}
}

/// <summary>
/// Ouvre tous les canaux; ils doivent avoir le niveau courant
/// </summary>
public virtual void openAllChanels()
{
	Enumeration wEnum = pChanels.elements();
	while(wEnum.hasMoreElements())
	{
		CTraceCliChanel wCanal = (CTraceCliChanel) wEnum.nextElement();
		wCanal.openCanal();
	}
}

/// <summary>
/// Retourne le nom du client
/// </summary>
/// <returns>Le nom du client</returns>
public virtual string getClientName()
{
    // With an instance id the name becomes client name, ':' and id, e.g. "App" and "7" give
    // "App:7"; getClientId always returns the bare name.
    if (!hasInstanceId())
		return pClientName;
    else
	    return pClientName + TRACE_INSTANCE_DELIM + pInstanceId;
}

public virtual string getClientId()
{
	return pClientName;
}


/// <summary>
/// Ajoute une connexion (d'un canal)
/// </summary>
/// <param name="aHost">Nom du serveur</param>
/// <param name="aPort">Port du serveur</param>
public virtual void addOneConn(string aHost, int aPort)
{
	pConns.addOneConn(aHost, aPort);
}

public virtual void openDefaultConn()
{
	if(pHasDefaultConn)
		addOneConn(pDefaultHost, pDefaultPort);
}

public virtual void closeDefaultConn()
{
	if(pHasDefaultConn)
		pConns.closeOneConn(pDefaultHost, pDefaultPort);
}

[JavaFlags(0)]
public virtual void closeAllConns()
{
	if(hasConnOpened())
		pConns.closeAllConns();
}

/// <summary>
/// Envoi l'ordre de fermeture d'un serveur
/// </summary>
public virtual void stopAllServers()
{
	pTraceLocal.trace(this, 1, ".stopAllServers: begin");
	// The quit order is sent on level 0 with an empty buffer through every connection in the list.
	pConns.writeMess(0, 0, TRACE_QUIT, (object) null, new CTraceBuffer());
}

public virtual CTraceCliChanel newChanel(string aCanalName)
{
	// Name-only channels open with level 10.
	return newChanel(true, aCanalName, 10);
}

public virtual CTraceCliChanel newChanel(string aCanalName, int aLevel)
{
	return newChanel(true, aCanalName, aLevel);
}

/// <summary>
/// Création d'un canal de diffusion des traces
/// </summary>
/// <param name="aCanalOpen">Si true le canal est ouvert</param>
/// <param name="aCanalName">Nom du canal</param>
/// <param name="aLevel">niveau par défaut</param>
public virtual CTraceCliChanel newChanel(bool aCanalOpen, string aCanalName, int aLevel)
{
	//
	// Gestion du logger local
	//
	if(isLocalTraceFileOn())
	{
		// The buffer is taken from the pool and returned right after the local trace, so a pooled
		// buffer is never held across calls.
		CTraceBuffer wTB = popTraceBuffer();
		wTB.appendMethodName("newChanel");
		wTB.appendDescr("CanalOpen", aCanalOpen);
		wTB.appendDescr("CanalName", aCanalName);
		wTB.appendDescr("Level", aLevel);
		wTB.appendDescr("ClientName", getClientId());
		wTB.appendDescr("InstanceId", pInstanceId);
		wTB.appendDescr("ClientOn", isTraceOn());

		getLocalTracer().trace(this, ITracer.LEVEL_DEBUG, wTB);

		pushTraceBuffer(wTB);
	}


	//
	// Recherche du canal
	//
	CTraceCliChanel wCanal = null;
	// With tracing off a new channel is never opened, whatever the caller asked.
	if(!isTraceOn())
		aCanalOpen = false;

	wCanal = (CTraceCliChanel) pChanels.get(aCanalName);
	// An existing channel only gets its level changed; its open state and the default channel stay
	// as they were.
	if(wCanal != null)
		wCanal.setLevel(aLevel);
	else
	{
		//
		// La première fois peut etre par default si pDefaultHost dûmment renseigné
		//
		if(isTraceOn())
			openDefaultConn();

		wCanal = new CTraceCliChanel(this, aCanalName, aLevel);
		pChanels.put(aCanalName, wCanal);

		// le default canal pointe le premier canal  
		if(pDefaultCanal == null)
			pDefaultCanal = wCanal;

		if(aCanalOpen)
		{
			wCanal.openCanal();

			//
			// Message d'informations lors de l'ouverture du canal
			//
			CTraceBuffer wTB = popTraceBuffer();
			wTB.appendMethodName("newChanel");
			wTB.appendDescr("CanalOpen", aCanalOpen);
			wTB.appendDescr("CanalName", aCanalName);
			wTB.appendDescr("Level", aLevel);
			wTB.appendDescr("ClientName", getClientId());
			wTB.appendDescr("InstanceId", pInstanceId);

			// The opening message goes out on level 0 so it passes any channel level.
			wCanal.trace(this, 0, wTB);

			pushTraceBuffer(wTB);
		}
	}
	return wCanal;
}

/// <summary>
/// Détruit tous les canaux ; les canaux seront fermés par les destroy
/// </summary>
[System.ObsoleteAttribute]
public virtual void destroyAllChanels(string aCanalName)
{
	destroyAllChanels();
}

public virtual void destroyAllChanels()
{
	Enumeration wEnum = pChanels.elements();
	while(wEnum.hasMoreElements())
	{
		CTraceCliChanel wCanal = (CTraceCliChanel) wEnum.nextElement();
		destroyChanel(wCanal);
	}
}

/// <summary>
/// Détruit le canal "CanalName", il est fermé
/// </summary>
/// <param name="aCanalName">Nom du canal à fermer</param>
public virtual void destroyChanel(string aCanalName)
{
	CTraceCliChanel wCanal = (CTraceCliChanel) pChanels.get(aCanalName);
	destroyChanel(wCanal);
}

// Détruit un canal ouvert ou fermé
public virtual void destroyChanel(CTraceCliChanel aCanal)
{
	if(aCanal != null)
	{
		aCanal.closeCanal();
		pChanels.remove(aCanal.getCanalName());

		//
		// Si le canal était l'objet du défaut, recherche un nouveau canal par défaut
		// null if no canal in the pool
		//
		if(pDefaultCanal == null
			||!pChanels.contains(pDefaultCanal))
		{
			// The replacement is whichever channel the hashtable enumerates first, which is not
			// the oldest one.
			pDefaultCanal = null;
			if(pChanels.size() > 0)
				pDefaultCanal = (CTraceCliChanel) pChanels.elements().nextElement();
		}

		// Si plus de canal, on ferme la connexion
		if(pChanels.size() == 0)
			closeAllConns();
	}
}

[JavaFlags(8)]
public static StringBuffer addInfoInLine(StringBuffer aLine, int aKind, string aLib, string aValue)
{
    // Any presentation other than INFOS_HTML falls back to text.
    if (aKind == INFOS_HTML)
        return addInfoInHtmlLine(aLine, aLib, aValue);
    else
        return addInfoInTextLine(aLine, aLib, aValue);
}


[JavaFlags(8)]
public static StringBuffer addInfoInHtmlLine(StringBuffer aLine, string aLib, string aValue)
{
    aLine.append("<li>").append(infoToString(aLib, aValue)).append("</li>");
    return aLine;
}

[JavaFlags(8)]
public static StringBuffer addInfoInTextLine(StringBuffer aLine, string aLib, string aValue)
{
    // Text entries come out as " name=[value]," so a line always ends with a trailing comma.
    aLine.append(' ').append(infoToString(aLib, aValue)).append(',');
    return aLine;
}

[JavaFlags(8)]
public static string infoToString(string aLib, string aValue)
{
    StringBuffer wSB = new StringBuffer();
    wSB.append(aLib).append("=[").append(aValue).append(']');
    return wSB.ToString();
}

public static string getVersion()
{
	return CTraceCli.TRACE_VERSION;
}

/// <summary>
/// Représentation HTML
/// </summary>
/// <returns>Une représentation en Text de l'objet</returns>
[System.ObsoleteAttribute]
public virtual string toHtml()
{
    return toInfos(INFOS_HTML, INFO_CHANELS|INFO_CNXS);
}


private string toInfos(int aPresentation, int aContent)
{
    return toInfos(this, aPresentation, aContent);
}

private static string toInfos(CTraceCli aTraceCli, int aPresentation, int aContent)
{
    StringBuffer wSB = new StringBuffer(512);
    if (aPresentation == INFOS_HTML)
        wSB.append("<ul>");

    addInfoInLine(wSB, aPresentation, "TraceOn", StringImpl.valueOf((aTraceCli).isTraceOn()));
    addInfoInLine(wSB, aPresentation, "ClientName", (aTraceCli).getClientName());
    addInfoInLine(wSB, aPresentation, "DefaultHost", (aTraceCli).pDefaultHost);
    addInfoInLine(wSB, aPresentation, "DefaultPort", StringImpl.valueOf((aTraceCli).pDefaultPort));
    addInfoInLine(wSB, aPresentation, "HasConnOpened", StringImpl.valueOf((aTraceCli).hasConnOpened()));

    // The content flags are bits and can be combined, e.g. INFO_CNXS|INFO_MODULES is 5.
    if ((aContent & INFO_CNXS) != 0)
        aTraceCli.pConns.addInfos(wSB, aPresentation);

    if ((aContent & INFO_CHANELS) != 0)
        aTraceCli.pChanels.addInfos(wSB, aPresentation);

    if ((aContent & INFO_MODULES) != 0)
        aTraceCli.addModulesInInfos(wSB, aPresentation);

    if (aPresentation == INFOS_HTML)
        wSB.append("</ul>");

    return wSB.ToString();
}

private StringBuffer addModulesInInfos(StringBuffer aText, int aPresentation)
{
	addInfoInLine(aText, aPresentation, "NbModules", StringImpl.valueOf(pModuleFilters.size()));
	Enumeration wEnum = pModuleFilters.keys();
    string wName;
	Boolean wValue;
	int wModuleIndex = 0;
	while(wEnum.hasMoreElements())
	{
		wModuleIndex++;
		wName = (string) wEnum.nextElement();
		wValue = (Boolean) pModuleFilters.get(wName);
        if (aPresentation == INFOS_HTML)
            aText.append("<li>");

        aText.append("Module (" + wModuleIndex + ")[" + wName + "]" + ":[" + wValue + "]");

        if (aPresentation == INFOS_HTML)
            aText.append("</li>");
    }
    return aText;
}

/// <summary>
/// Représentation Texte
/// </summary>
/// <returns>Une représentation en Text de l'objet</returns>
public override string ToString()
{
	return toStringDescr();
}

public virtual string toStringDescr()
{
    return toInfos(INFOS_TEXT, INFO_CNXS);
}

public virtual string toStringDescrFull()
{
    return toInfos(INFOS_TEXT, INFO_CNXS | INFO_CHANELS | INFO_MODULES);
}

public virtual string toStringDescrWithModules()
{
    return toInfos(INFOS_TEXT, INFO_CNXS | INFO_MODULES);
}
//------------------------------------
// Tracage default
// 
//
/// <summary>
/// Tracage sur le canal par défaut de l'affectation d'un objet suite à une exception associée à l'objet
/// </summary>
/// <param name="aObj">l'objet associé</param>
/// <param name="e">L'exception associée</param>
public virtual void trace(object aObj, Throwable e)
{
	trace(aObj, "", e);
}
/// <summary>
/// Tracage sur le canal par défaut de la concaténation d'un objet, un message et une exception
/// </summary>
/// <param name="aObj">Un objet associé au message</param>
/// <param name="aS">Un message associé à la trace</param>
/// <param name="e">Une exception associée à la trace</param>
public virtual void trace(object aObj, string aS, Throwable e)
{
	// Every default-channel trace is dropped silently when no connection is open, since
	// getDefaultChanel then returns null.
	CTraceCliChanel wDefaultCanal = getDefaultChanel();
	if(wDefaultCanal != null)
	    wDefaultCanal.trace(aObj, aS, e);
}

/// <summary>
/// Tracage sur le canal par défaut de la concaténation d'un objet, un StringBuffer et une exception
/// </summary>
/// <param name="aObj">Un objet associé au message</param>
/// <param name="aSB">Un message associé à la trace</param>
/// <param name="e">Une exception associée à la trace</param>
public virtual void trace(object aObj, StringBuffer aSB, Throwable e)
{
	CTraceCliChanel wDefaultCanal = getDefaultChanel();
	if(wDefaultCanal != null)
	    wDefaultCanal.trace(aObj, aSB.ToString(), e);
}

/// <summary>
/// Tracage sur le canal par défaut de la concaténation d'un objet, Un CTraceBuffer et une exception
/// </summary>
/// <param name="aObj">Un objet associé au message</param>
/// <param name="aTB">Un CTraceBuffer associé à la trace</param>
/// <param name="e">Une exception associée à la trace</param>
public virtual void trace(object aObj, CTraceBuffer aTB, Throwable e)
{
	CTraceCliChanel wDefaultCanal = getDefaultChanel();
	if(wDefaultCanal != null)
	    wDefaultCanal.trace(aObj, aTB.ToString(), e);
}

/// <summary>
/// Tracage sur le canal par défaut d'un message
/// </summary>
/// <param name="aS">Un message associé à la trace</param>
public virtual void trace(string aS)
{
	CTraceCliChanel wDefaultCanal = getDefaultChanel();
	if(wDefaultCanal != null)
	    wDefaultCanal.trace(aS);
}

/// <summary>
/// Tracage sur le canal par défaut d'un ¨StringBuffer
/// </summary>
/// <param name="aSB">Un message associé à la trace</param>
public virtual void trace(StringBuffer aSB)
{
	CTraceCliChanel wDefaultCanal = getDefaultChanel();
	if(wDefaultCanal != null)
	    wDefaultCanal.trace(aSB);
}


/// <summary>
/// Tracage sur le canal par défaut de la concaténation d'un objet et un message
/// </summary>
/// <param name="aObj">de l'objet associé</param>
/// <param name="aS">d'un message associé à la trace</param>
public virtual void trace(object aObj, string aS)
{
	CTraceCliChanel wDefaultCanal = getDefaultChanel();
	if(wDefaultCanal != null)
	    wDefaultCanal.trace(aObj, aS);
}

/// <summary>
/// Tracage sur le canal par défaut de la concaténation d'un objet et un message
/// </summary>
/// <param name="aObj">Un objet associé au message</param>
/// <param name="aSB">Un message associé à la trace</param>
public virtual void trace(object aObj, StringBuffer aSB)
{
	CTraceCliChanel wDefaultCanal = getDefaultChanel();
	if(wDefaultCanal != null)
	    wDefaultCanal.trace(aObj, aSB.ToString());
}


//------------------------------------
// Traçage par instance

/// <summary>
/// Tracage sur le canal par défaut d'un message associé à un objet et un niveau de trace
/// </summary>
/// <param name="aObj">un objet associé à la trace</param>
/// <param name="aLevel">Niveau de la trace</param>
/// <param name="aS">Le message associé à la trace</param>
public virtual void trace(object aObj, int aLevel, string aS)
{
 	CTraceCliChanel wDefaultCanal = getDefaultChanel();
	if(wDefaultCanal != null)
	    pDefaultCanal.trace(aObj, aLevel, aS);
}

/// <summary>
/// Tracage sur le canal par défaut d'un message associé à un objet et un niveau de trace
/// </summary>
/// <param name="aObj">un objet associé à la trace</param>
/// <param name="aLevel">Niveau de la trace</param>
/// <param name="aSB">Le message associé à la trace</param>
public virtual void trace(object aObj, int aLevel, StringBuffer aSB)
{
 	CTraceCliChanel wDefaultCanal = getDefaultChanel();
	if(wDefaultCanal != null)
	    pDefaultCanal.trace(aObj, aLevel, aSB);
}

/// <summary>
/// Tracage sur le canal par défaut d'un message associé à un objet, un level et un CTraceBuffer
/// </summary>
/// <param name="aObj">un objet associé à la trace</param>
/// <param name="aLevel">Niveau de la trace</param>
/// <param name="aST">Le CTraceBuffer associé à la trace</param>
public virtual void trace(object aObj, int aLevel, CTraceBuffer aST)
{
 	CTraceCliChanel wDefaultCanal = getDefaultChanel();
	if(wDefaultCanal != null)
	    pDefaultCanal.trace(aObj, aLevel, aST);
}


/// <summary>
/// Filtres pour présélection des traçages avant construction du message
/// </summary>
/// <param name="aLevel">Le niveau passé en entrée de méthode</param>
/// <returns>Un booléen qui indique s'il faut émettre un message sur cette trace</returns>
public virtual bool traceLevelFilter(int aLevel)
{
    // With no connection this returns false, so callers skip building messages that could not be
    // sent.
    if (hasConnOpened() && pDefaultCanal != null)
        return (pDefaultCanal.levelFilter(aLevel));
    else
        return false;
}

/// <summary>
/// Indique si un module de traces est filtré ou non
/// </summary>
/// <param name="aModuleName">Nom du module</param>
/// <returns>false signifie que les traces du module ne sont pas transmises</returns>
public virtual bool traceModuleFilter(string aModuleName)
{
	Boolean wObj = (Boolean) pModuleFilters.get(aModuleName);
	// A module absent from the table is not filtered; only an explicit true withholds it, and the
	// result is then false.
	return ((wObj == null) || (wObj.booleanValue() == false));
}

/// <summary>
/// Démarrage du chronométrage CPU
/// </summary>
/// <returns>L'heure de départ</returns>
public virtual double startTimer()
{
    // A second start while running is ignored and returns 0 instead of restarting the clock.
    if (pTimer != null && !pTimerOn)
    {
        pTimer.reset();
        pTimer.start();
        pTimerOn = true;
        // The return value is wall-clock milliseconds, while the duration comes from the timer.
        return (double) java.lang.System.currentTimeMillis();
    }
    else
        return 0.0;
}


/// <summary>
/// Fin du chronométrage CPU
/// </summary>
/// <returns>La durée</returns>
public virtual double stopTimer()
{
    if (pTimer != null && pTimerOn)
    {
        pTimer.stop();
        pTimerOn = false;
        return pTimer.getDuration();
    }
    else
        return 0.0;
}

/// <summary>
/// Retourne la durée du chronométrage sans arrêter l'horloge
/// </summary>
/// <returns></returns>
public virtual double getDuration()
{
    // While the timer runs, the timer's stop only takes the ticks so far: the clock goes on.
    if (pTimer != null)
    {
        if (pTimerOn)
            pTimer.stop();
        return pTimer.getDuration();
    }
    else
        return 0.0;
}

/// <summary>
/// Dépile un objet CTraceBuffer pour un usage local
/// </summary>
/// <returns>Un objet CTraceBuffer</returns>
public virtual CTraceBuffer popTraceBuffer()
{
	return pTraceBuffers.popTraceBuffer();
}

/// <summary>
/// Empile ou recycle l'objet CTraceBuffer
/// </summary>
/// <param name="aTraceBuffer">L'objet à empiler ou recycler</param>
public virtual void pushTraceBuffer(CTraceBuffer aTraceBuffer)
{
	pTraceBuffers.pushTraceBuffer(aTraceBuffer);
}

}
}
