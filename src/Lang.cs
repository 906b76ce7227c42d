/*
 * Holds the program's user-interface text in four languages and serves it by numeric key. Each
 * public int below is a key that indexes a slot of a per-language string array. init builds those
 * arrays in a fixed order, appends them to Languages, then picks one through setLanguage. After
 * that, get returns the text of a key in the selected language, and getNames lists the languages
 * by their NAME entry, so a list position matches the index setLanguage takes. Every member is
 * static, so all callers share one selection, and init must run before the other methods are of
 * use.
 */
using System;
using System.Collections.Generic;

namespace PelteVio
{
    /// <summary>
    /// Nothing here needs an instance; all state lives in the selected index and the Languages list
    /// below.
    /// </summary>
    class Lang
    {
        /// <summary>
        /// Keys run from 0 to 62 with no gaps and no repeats, and each key is a slot index in every
        /// language array. A key added later must take a number below 1024, the array size used in
        /// init, and must be filled in each language block, or get returns null for that language.
        /// The fields are plain static ints, not constants, and callers pass them to get as
        /// Lang.KEY and similar.
        /// </summary>
        public static int NAME = 0;
        public static int MENU_FILE = 1;
        public static int MENU_LANGUAGE = 2;
        public static int MENU_PRINT = 3;
        public static int MENU_EXIT = 4;
        public static int AUTOMATIC = 5;
        public static int IDENTIFICATION = 6;
        public static int VACCINE_0 = 7;
        public static int VACCINE_1 = 8;
        public static int VACCINE_2 = 9;
        public static int CASTRATION = 10;
        public static int YES = 11;
        public static int NO = 12;
        public static int READ = 13;
        public static int WRITE = 14;
        public static int CONFIGURATION = 15;
        public static int ERROR_NO_PORT = 16;
        public static int ERROR_NO_TRANSPONDER = 17;
        public static int ERROR_NO_READER = 18;
        public static int SUCCESS = 19;
        public static int LICENSE = 20;
        public static int BAD_PASSWORD = 21;
        public static int MENU_HELP = 22;
        public static int ERROR_BAD_APPLICATION = 23;
        public static int MONTH_YEAR = 24;
        public static int ERROR = 25;
        public static int FOUND_IN_MEMORY = 26;
        public static int READY_TO_WRITE = 27;
        public static int PRELOAD = 28;
        public static int CONFIRMATION = 29;
        public static int BAD_VALUE = 30;
        public static int CHANGE_VACCINE_NAME = 31;
        public static int CLEAR = 32;
        public static int BT_OFF = 33;
        public static int BT_OK = 34;
        public static int BT_PAIRING_ERROR = 35;
        public static int BT_ALREADY_PAIRED = 36;
        public static int APP_UPDATING = 37;
        public static int APP_UPDATED = 38;
        public static int APP_UPDATE_ERROR = 39;
        public static int CODE = 40;
        public static int VET = 41;
        public static int PHONE = 42;
        public static int VACCINATION = 43;
        public static int USE_CURRENT_DATE = 44;
        public static int MISC = 45;
        public static int KEY = 46;
        public static int CANCEL = 47;
        public static int CONFIRM = 48;
        public static int BAD_LICENSE = 49;
        public static int WARNING_ISO = 50;
        public static int PENDING = 51;
        public static int NOT_REGISTERED = 52;
        public static int VALIDATED = 53;
        public static int OUTDATED = 54;
        public static int CHECK_UPDATES = 55;
        public static int RETRIEVING_LIC_NAME = 56;
        public static int MENU_CHANGE_PASSWORD = 57;
        public static int PASSWORD_OLD = 58;
        public static int PASSWORD_NEW = 59;
        public static int PASSWORD_NEW_CONFIRM = 60;
        public static int UPDATING_RT150 = 61;
        /// <summary>
        /// COUNTRY is the highest key, so slots 63 to 1023 of every language array stay null.
        /// </summary>
        public static int COUNTRY = 62;

        /// <summary>
        /// Index into Languages of the language that get reads from. It starts at 0, the first
        /// array init adds, and only setLanguage changes it, either to an index below
        /// Languages.Count or else to 0.
        /// </summary>
        private static int selected = 0;
        /// <summary>
        /// One string array per language, in the order init adds them: English 0, French 1, Spanish
        /// 2, Portuguese 3. That position is the language index used by setLanguage, getLanguage
        /// and getNames, so reordering the blocks in init renumbers the languages.
        /// </summary>
        private static List<string[]> Languages = new List<string[]>();

        /// <summary>
        /// Builds the four language arrays, appends them to Languages, then selects index through
        /// setLanguage, so an out-of-range index falls back to English. Languages is not cleared
        /// first, so each call appends four more arrays. After a second call Languages.Count is 8
        /// and getNames repeats each name, while indices 0 to 3 still reach the first copies.
        /// </summary>
        public static void init(int index)
        {
            // English
            string[] English = new string[1024];
            // The NAME slot holds the text getNames returns for this language. Each later line
            // fills one key by name, so only the key on the left matters, not the line order, and
            // a key left out of this block would make get return null for it while English is
            // selected.
            English[NAME] = "English";
            English[MENU_FILE] = "File";
            English[MENU_LANGUAGE] = "Language";
            English[MENU_PRINT] = "Print";
            English[MENU_EXIT] = "Exit";
            English[AUTOMATIC] = "Automatic";
            English[IDENTIFICATION] = "Identification";
            English[VACCINE_0] = "Rabies vaccine";
            English[VACCINE_1] = "Leishmaniasis vaccine";
            English[VACCINE_2] = "Species specific vaccine";
            English[CASTRATION] = "Desexed";
            English[YES] = "Yes";
            English[NO] = "No";
            English[READ] = "Read";
            English[WRITE] = "Write";
            English[CONFIGURATION] = "Configuration";
            English[ERROR_NO_PORT] = "Error, no serial port found. Please connect the reader and turn it on ...";
            English[ERROR_NO_TRANSPONDER] = "No transponder found";
            English[ERROR_NO_READER] = "No reader found";
            English[SUCCESS] = "Success";
            English[LICENSE] = "License";
            English[BAD_PASSWORD] = "Bad password";
            English[MENU_HELP] = "Help";
            English[ERROR_BAD_APPLICATION] = "Bad application loaded in reader";
            English[MONTH_YEAR] = "month/year";
            English[ERROR] = "Error";
            English[FOUND_IN_MEMORY] = "found a transponder in reader memory";
            English[READY_TO_WRITE] = "Reader is ready to write, you can disconnect it from the computer";
            English[PRELOAD] = "No transponder found. Do you want to load data in reader memory ?";
            English[CONFIRMATION] = "Confirmation";
            English[BAD_VALUE] = "Bad value";
            English[CHANGE_VACCINE_NAME] = "Change vaccine name";
            English[CLEAR] = "Clear";
            English[BT_OFF] = "No bluetooth module found";
            English[BT_OK] = "Device successfully paired !"; 
            English[BT_PAIRING_ERROR] = "Pairing error"; 
            English[BT_ALREADY_PAIRED] = "This device is already paired"; 
            English[APP_UPDATING] = "Updating RT100-V8 reader ...";
            English[APP_UPDATED] = "Reader has been updated, please scan a transponder again";
            English[APP_UPDATE_ERROR] = "Failed to update";
            // CODE, VET, PHONE and KEY carry their own trailing colon in the text, so get returns
            // them with the colon already included.
            English[CODE] = "ISO code :";
            English[VET] = "Veterinary :";
            English[PHONE] = "Phone number :";
            English[VACCINATION] = "Vaccination";
            English[USE_CURRENT_DATE] = "Today";
            English[MISC] = "Miscellaneous";
            English[KEY] = "Key :";
            English[CANCEL] = "Cancel";
            English[CONFIRM] = "Confirm";
            English[BAD_LICENSE] = "Bad license key";
            English[WARNING_ISO] = "Warning: Medical record has not been read. ISO number is shown, but you can't modify the informations.";
            English[PENDING] = "Pending verification (read action needed)";
            English[NOT_REGISTERED] = "Not registered.";
            English[VALIDATED] = "Validated";
            English[OUTDATED] = "Your version is outdated, you must download and install the latest version.";
            English[CHECK_UPDATES] = "Checking for updates ...";
            English[RETRIEVING_LIC_NAME] = "Retrieving the license name ...";
            English[MENU_CHANGE_PASSWORD] = "Change password";
            English[PASSWORD_OLD] = "Old password";
            English[PASSWORD_NEW] = "New password";
            English[PASSWORD_NEW_CONFIRM] = "Confirm new password";
            English[UPDATING_RT150] = "Updating RT150 reader ...";
            English[COUNTRY] = "Country";
            // English becomes index 0, which is also where setLanguage falls back for any rejected
            // index.
            Languages.Add(English);

            // French
            string[] French = new string[1024];
            // French fills the same 63 keys as English, so no key from 0 to 62 gives null in this
            // language.
            French[NAME] = "Français";
            French[MENU_FILE] = "Fichier";
            French[MENU_LANGUAGE] = "Langue";
            French[MENU_PRINT] = "Imprimer";
            French[MENU_EXIT] = "Quitter";
            French[AUTOMATIC] = "Automatique";
            French[IDENTIFICATION] = "Identification";
            French[VACCINE_0] = "Vaccin contre la rage";
            French[VACCINE_1] = "Vaccin contre la leishmaniose";
            French[VACCINE_2] = "Vaccin spécifique à l'espèce";
            French[CASTRATION] = "Castration";
            French[YES] = "Oui";
            French[NO] = "Non";
            French[READ] = "Lire";
            French[WRITE] = "Ecrire";
            French[CONFIGURATION] = "Configuration";
            French[ERROR_NO_PORT] = "Erreur, aucun port série détecté. Connecter un lecteur, puis le mettre en marche ...";
            French[ERROR_NO_TRANSPONDER] = "Aucune puce trouvée";
            French[ERROR_NO_READER] = "Aucun lecteur détecté";
            French[SUCCESS] = "Succès";
            French[LICENSE] = "Licence";
            French[BAD_PASSWORD] = "Mauvais mot de passe";
            French[MENU_HELP] = "Aide";
            French[ERROR_BAD_APPLICATION] = "Mauvaise application chargée dans le lecteur";
            French[MONTH_YEAR] = "mois/année";
            French[ERROR] = "Erreur";
            French[FOUND_IN_MEMORY] = "Puce trouvée dans la mémoire du lecteur";
            French[READY_TO_WRITE] = "Le lecteur est prêt pour écrire, vous pouvez le déconnecter si besoin";
            French[PRELOAD] = "Aucune puce trouvée. Voulez vous charger les données dans la mémoire du lecteur ?";
            French[CONFIRMATION] = "Confirmation";
            French[BAD_VALUE] = "Mauvaise valeur";
            French[CHANGE_VACCINE_NAME] = "Changer le nom du vaccin";
            French[CLEAR] = "Effacer";
            French[BT_OFF] = "Aucun module bluetooth trouvé";
            French[BT_OK] = "Périphérique ajouté avec succès !"; 
            French[BT_PAIRING_ERROR] = "Appairage impossible"; 
            French[BT_ALREADY_PAIRED] = "Ce périphérique est déjà appairé"; 
            French[APP_UPDATING] = "Mise à jour du lecteur RT100-V8 ...";
            French[APP_UPDATED] = "Le lecteur a été mis à jour, merci de scanner à nouveau";
            French[APP_UPDATE_ERROR] = "Echec de la mise à jour";
            French[CODE] = "Code ISO :";
            French[VET] = "Veterinaire :";
            French[PHONE] = "Téléphone :";
            French[VACCINATION] = "Vaccination";
            French[USE_CURRENT_DATE] = "Aujourd'hui";
            French[MISC] = "Divers";
            French[KEY] = "Clé :";
            French[CANCEL] = "Annuler";
            French[CONFIRM] = "Confirmer";
            French[BAD_LICENSE] = "Clé de licence invalide";
            French[WARNING_ISO] = "Attention: Le dossier médical n'a pas pu être lu. Le numéro ISO est affiché, mais vous ne pourrez pas modifier les informations.";
            French[PENDING] = "Vérificiation en cours (lecture nécessaire)";
            French[NOT_REGISTERED] = "Non enregistré.";
            French[VALIDATED] = "Validée";
            French[OUTDATED] = "Votre version est obsolète, vous devez télécharger et installer la dernière version.";
            French[CHECK_UPDATES] = "Vérification des mises à jour ...";
            French[RETRIEVING_LIC_NAME] = "Récupération du nom de licence ...";
            French[MENU_CHANGE_PASSWORD] = "Modifier le mot de passe";
            French[PASSWORD_OLD] = "Ancien mot de passe";
            French[PASSWORD_NEW] = "Nouveau mot de passe";
            French[PASSWORD_NEW_CONFIRM] = "Confirmer nouveau mot de passe";
            French[UPDATING_RT150] = "Mise à jour du lecteur RT150 ...";
            French[COUNTRY] = "Pays";
            // Appended second, so French is language index 1 for setLanguage and position 1 in
            // getNames.
            Languages.Add(French);

            // Spanish
            string[] Spanish = new string[1024];
            // Spanish also fills all 63 keys. Its CONFIRMATION and CONFIRM slots hold the same
            // text, so both keys resolve but show the same word.
            Spanish[NAME] = "Español";
            Spanish[MENU_FILE] = "Archivo";
            Spanish[MENU_LANGUAGE] = "Idioma";
            Spanish[MENU_PRINT] = "Imprimir";
            Spanish[MENU_EXIT] = "Salir";
            Spanish[AUTOMATIC] = "Automático";
            Spanish[IDENTIFICATION] = "Identificación";
            Spanish[VACCINE_0] = "Vacuna antirrábica";
            Spanish[VACCINE_1] = "Vacuna contra la leishmaniosis";
            Spanish[VACCINE_2] = "Vacuna específica de la especie";
            Spanish[CASTRATION] = "Castración";
            Spanish[YES] = "Si";
            Spanish[NO] = "No";
            Spanish[READ] = "Leer";
            Spanish[WRITE] = "Escribir";
            Spanish[CONFIGURATION] = "Configuración";
            Spanish[ERROR_NO_PORT] = "Error, ningun puerto serie detectado. Conectar el lector y luego encenderlo.";
            Spanish[ERROR_NO_TRANSPONDER] = "Ningun chip encontrado";
            Spanish[ERROR_NO_READER] = "Ningun lectore encontrado";
            Spanish[SUCCESS] = "Excito";
            Spanish[LICENSE] = "Licencia de software";
            Spanish[BAD_PASSWORD] = "Error de contrasena";
            Spanish[MENU_HELP] = "Ayuda";
            Spanish[ERROR_BAD_APPLICATION] = "Mala aplicacion cargada en el lector";
            Spanish[MONTH_YEAR] = "mes/año";
            Spanish[ERROR] = "Error";
            Spanish[FOUND_IN_MEMORY] = "Chip encontrado en la memoria del lector";
            Spanish[READY_TO_WRITE] = "El lector esta listo para escribir,usted puede desconectarlo si lo desea";
            Spanish[PRELOAD] = "Ningun chip encontrado.Quiere usted cargar los datos en la memoria del lector ?";
            Spanish[CONFIRMATION] = "Confirmar";
            Spanish[BAD_VALUE] = "Valor incorrecto";
            Spanish[CHANGE_VACCINE_NAME] = "Cambiar nombre de la vacuna";
            Spanish[CLEAR] = "Borrar";
            Spanish[BT_OFF] = "Ningún módulo bluetooth encontró";
            Spanish[BT_OK] = "Dispositivo emparejado con éxito"; 
            Spanish[BT_PAIRING_ERROR] = "Emparejamiento error"; 
            Spanish[BT_ALREADY_PAIRED] = "Este dispositivo ya está emparejado"; 
            Spanish[APP_UPDATING] = "Actualización del RT100-V8 lector ...";
            Spanish[APP_UPDATED] = "Lector ha sido actualizado";
            Spanish[APP_UPDATE_ERROR] = "Error al actualizar";
            Spanish[CODE] = "Código ISO :";
            Spanish[VET] = "Veterinario :";
            Spanish[PHONE] = "Número de teléfono :";
            Spanish[VACCINATION] = "Vacunación";
            Spanish[USE_CURRENT_DATE] = "Hoy";
            Spanish[MISC] = "Varios :";
            Spanish[KEY] = "Clave :";
            Spanish[CANCEL] = "Cancelar";
            Spanish[CONFIRM] = "Confirmar";
            Spanish[BAD_LICENSE] = "Número de licencia no válido";
            Spanish[WARNING_ISO] = "Alerta: No se ha leido el registro médico. Mostramos el número ISO, pero no puede modificar la información.";
            Spanish[PENDING] = "Verificación en curso (lectura necesaria)";
            Spanish[NOT_REGISTERED] = "No registrado.";
            Spanish[VALIDATED] = "Validado";
            Spanish[OUTDATED] = "Su versión es obsoleta, debe descargar e instalar la última versión.";
            Spanish[CHECK_UPDATES] = "Comprobando actualizaciones ...";
            Spanish[RETRIEVING_LIC_NAME] = "Recuperar el nombre de la licencia ...";
            Spanish[MENU_CHANGE_PASSWORD] = "Cambiar contraseña";
            Spanish[PASSWORD_OLD] = "Vieja contraseña";
            Spanish[PASSWORD_NEW] = "Nueva contraseña";
            Spanish[PASSWORD_NEW_CONFIRM] = "Confirmar nueva contraseña";
            Spanish[UPDATING_RT150] = "Actualización del RT150 lector ...";
            Spanish[COUNTRY] = "Pais";
            // Appended third, so Spanish is language index 2.
            Languages.Add(Spanish);

            // Portuguese (Brasil)
            string[] Portuguese = new string[1024];
            // Portuguese fills the same 63 keys. It writes its colon labels (CODE, VET, PHONE,
            // MISC, KEY) with no space before the colon.
            Portuguese[NAME] = "Português";
            Portuguese[MENU_FILE] = "Arquivo";
            Portuguese[MENU_LANGUAGE] = "Idioma";
            Portuguese[MENU_PRINT] = "Imprimir";
            Portuguese[MENU_EXIT] = "Sair";
            Portuguese[AUTOMATIC] = "Automático";
            Portuguese[IDENTIFICATION] = "Identificação";
            Portuguese[VACCINE_0] = "Vacina contra raiva";
            Portuguese[VACCINE_1] = "Vacina contra leishmaniose";
            Portuguese[VACCINE_2] = "Vacina espécie específica";
            Portuguese[CASTRATION] = "Castração";
            Portuguese[YES] = "Sim";
            Portuguese[NO] = "Não";
            Portuguese[READ] = "Ler";
            Portuguese[WRITE] = "Gravar";
            Portuguese[CONFIGURATION] = "Configuração";
            Portuguese[ERROR_NO_PORT] = "Erro. Porta serial não detectada. Desconecte e conecte o leitor e tente novamente";
            Portuguese[ERROR_NO_TRANSPONDER] = "Chip não encontrado";
            Portuguese[ERROR_NO_READER] = "Leitor não encontrado";
            Portuguese[SUCCESS] = "Sucesso";
            Portuguese[LICENSE] = "Licença de software";
            Portuguese[BAD_PASSWORD] = "Senha inválida";
            Portuguese[MENU_HELP] = "Ajuda";
            Portuguese[ERROR_BAD_APPLICATION] = "Aplicativo carregado no leitor está com problema";
            Portuguese[MONTH_YEAR] = "mês/ano";
            Portuguese[ERROR] = "Erro";
            Portuguese[FOUND_IN_MEMORY] = "Dados encontrados na memória do leitor";
            Portuguese[READY_TO_WRITE] = "O leitor está pronto para gravar. Desconecte do computador";
            Portuguese[PRELOAD] = "Chip não encontrado. Deseja carregar os dados na memória do leitor ?";
            Portuguese[CONFIRMATION] = "Confirmação";
            Portuguese[BAD_VALUE] = "Valor incorreto";
            Portuguese[CHANGE_VACCINE_NAME] = "Alterar o nome da vacina";
            Portuguese[CLEAR] = "Limpar";
            Portuguese[BT_OFF] = "Módulo Bluetooth não encontrado";
            Portuguese[BT_OK] = "Dispositivo emparelhado com sucesso!"; 
            Portuguese[BT_PAIRING_ERROR] = "Erro de emparelhamento"; 
            Portuguese[BT_ALREADY_PAIRED] = "Este dispositivo já está emparelhado"; 
            Portuguese[APP_UPDATING] = "Atualizando leitor RT100-V8 ...";
            Portuguese[APP_UPDATED] = "Leitor foi atualizado";
            Portuguese[APP_UPDATE_ERROR] = "Falha ao atualizar";
            Portuguese[CODE] = "Código ISO:";
            Portuguese[VET] = "Veterinário:";
            Portuguese[PHONE] = "Telefone:";
            Portuguese[VACCINATION] = "Vacinação";
            Portuguese[USE_CURRENT_DATE] = "Hoje";
            Portuguese[MISC] = "Outros:";
            Portuguese[KEY] = "Chave:";
            Portuguese[CANCEL] = "Cancelar";
            Portuguese[CONFIRM] = "Confirmar";
            Portuguese[BAD_LICENSE] = "Chave de licença inválida";
            Portuguese[WARNING_ISO] = "Aviso: Registro médico não foi lido. Número ISO foi apresentado, mas você não pode modificar as informações.";
            Portuguese[PENDING] = "Verificação pendente (ação de leitura necessária)";
            Portuguese[NOT_REGISTERED] = "Não registrado.";
            Portuguese[VALIDATED] = "Validado";
            Portuguese[OUTDATED] = "Sua versão está desatualizada, você deve baixar e instalar a versão mais recente.";
            Portuguese[CHECK_UPDATES] = "Verificar atualizações ...";
            Portuguese[RETRIEVING_LIC_NAME] = "Recuperando o nome da licença ...";
            Portuguese[MENU_CHANGE_PASSWORD] = "Alterar senha";
            Portuguese[PASSWORD_OLD] = "Senha antiga";
            Portuguese[PASSWORD_NEW] = "Nova senha";
            Portuguese[PASSWORD_NEW_CONFIRM] = "Confirmar nova senha";
            Portuguese[UPDATING_RT150] = "Atualizando leitor RT150 ...";
            Portuguese[COUNTRY] = "Pais";
            // Appended last, so Portuguese is language index 3 and Languages.Count is 4 after one
            // call to init.
            Languages.Add(Portuguese);

            // Selection has to come after all four arrays are in the list, because setLanguage
            // checks the index against Languages.Count. Run any earlier, a valid index such as 3
            // would be rejected and fall back to 0.
            setLanguage(index);
        }

        /// <summary>
        /// Accepts indices from 1 to Languages.Count - 1 and maps every other value to 0, so once
        /// init has run the selection never points past the list. For example, setLanguage(2)
        /// selects Spanish, while setLanguage(4) or setLanguage(-1) selects English. An index of 0
        /// goes through the else branch and gives the same result as accepting it.
        /// </summary>
        public static void setLanguage(int index)
        {
            if (index > 0 && index < Languages.Count)
                selected = index;
            else
                selected = 0;
        }

        /// <summary>
        /// Returns the index last chosen by setLanguage, which init also calls, or 0 before either
        /// runs. The value is a position both in Languages and in the array from getNames.
        /// </summary>
        public static int getLanguage()
        {
            return selected;
        }

        /// <summary>
        /// Looks up a key in the selected language's array without checking the key. A key from 63
        /// to 1023 returns null, and a negative key or one of 1024 or more throws
        /// IndexOutOfRangeException. A call made before init throws ArgumentOutOfRangeException
        /// from the empty list.
        /// </summary>
        public static string get(int index)
        {
            // selected is read at call time, so a string fetched before a language change keeps
            // the old language; only later get calls see the new one.
            return Languages[selected][index];
        }

        /// <summary>
        /// Builds a fresh array of each language's own name in Languages order, so names[i] is the
        /// language that setLanguage(i) selects. Before init it returns an empty array.
        /// </summary>
        public static string[] getNames()
        {
            // The array size follows the list, so a language block added in init shows up here
            // with no other change.
            string[] names = new string[Languages.Count];
            for (int i = 0; i < Languages.Count; i++)
                names[i] = Languages[i][0];
            return names;
        }
    }
}
