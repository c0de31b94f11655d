/*
 * Stores localized strings by language code and text id, and resolves an id by looking in the
 * current language, then the fallback language, then returning the id itself. Strings come from
 * XML content elements or from single registrations. In plural mode each id holds a list of
 * variants chosen by a count; otherwise only the last registered string is kept. Resolved text
 * runs through the ordered replacer list, which always starts with a newline replacer, and then
 * has positional %1 or named %key% placeholders filled.
 */
namespace Slingshot.Core
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using System.Text.RegularExpressions;
    using System.Globalization;

    public class TextLocalizer : ITextLocalizer, ITextLocalizerDebug, ITextLocalizerRegister, ITextReplacerController
    {
        private List<ITextReplacer> _textReplacers;
        /// <summary>
        /// Maps language code to text id to string variants; the inner list holds a single entry
        /// unless plural mode is on.
        /// </summary>
        private Dictionary<string, Dictionary<string, List<string>>> _langTextMap;

        private string _currentLanguage;
        private string _fallbackLanguage;
        private bool _textIDDebugMode;
        private bool _usePluralConcept;
        private NumberFormatInfo _numberFormatInfo;

        /// <summary>
        /// Overwritten by every constructor call, so current refers to the last localizer created.
        /// </summary>
        private static TextLocalizer _currentInstance;

        /// <summary>
        /// usePluralConcept is fixed for the life of the instance and decides how repeated ids are
        /// stored.
        /// </summary>
        public TextLocalizer(string initialLanguage = null, string fallbackLanguage = null, bool usePluralConcept = false)
        {
            _textReplacers = new List<ITextReplacer>();
            _langTextMap = new Dictionary<string, Dictionary<string, List<string>>>();
            _usePluralConcept = usePluralConcept;

            addReplacer(new TextReplacerNewline());

            if (initialLanguage != null)
            {
                setCurrentLanguage(initialLanguage);
            }

            if (fallbackLanguage != null)
            {
                setFallbackLanguage(fallbackLanguage);
            }

            _currentInstance = this;
        }

        /// <summary>
        /// These accessors return this same instance under narrower interfaces.
        /// </summary>
        public ITextLocalizerRegister getRegisterInterface()
        {
            return this;
        }

        public ITextReplacerController getReplacerController()
        {
            return this;
        }

        public ITextLocalizerDebug getDebugInterface()
        {
            return this;
        }


        /** #### Current and fallback languages #### **/

        public void setCurrentLanguage(string langCode)
        {
            _currentLanguage = langCode;
        }

        public string getCurrentLanguage()
        {
            return _currentLanguage;
        }

        public void setFallbackLanguage(string langCode)
        {
            _fallbackLanguage = langCode;
        }

        public string getFallbackLanguage()
        {
            return _fallbackLanguage;
        }

        /// <summary>
        /// An unknown code gets a new empty map stored for it, so even read-only lookups add
        /// entries; a null code throws from Dictionary.
        /// </summary>
        private Dictionary<string, List<string>> getLanguageMapping(string langCode)
        {
            if (!_langTextMap.ContainsKey(langCode))
            {
                _langTextMap[langCode] = new Dictionary<string, List<string>>();
            }
            return _langTextMap[langCode];
        }

        /** #### DEBUG #### **/

        public void setTextIDDebugMode(bool debugMode)
        {
            _textIDDebugMode = debugMode;
        }

        /** #### TEXT #### **/

        public void registerTextLanguageData(XmlDocument xmlRoot)
        {
            // Every content element needs a lang attribute and every text element an id attribute;
            // otherwise Attributes[...] yields null and .Value throws.
            XmlNodeList langList = xmlRoot.GetElementsByTagName("content");
            XmlNodeList texts;
            string langCode;
            Dictionary<string, List<string>> langMap;
            string textContent;
            int maxLength;
            int pluralConcept;

            foreach (XmlNode langNode in langList)
            {
                langCode = langNode.Attributes["lang"].Value;

                langMap = getLanguageMapping(langCode);

                XmlDocument languageDocument = new XmlDocument();
                // Loading the element's OuterXml as its own document limits the following text
                // search to this language's entries.
                languageDocument.LoadXml(langNode.OuterXml);

                texts = languageDocument.GetElementsByTagName("text");

                foreach (XmlNode textEntry in texts)
                {
                    textContent = textEntry.InnerText;

                    if(textEntry.Attributes["maxLength"] != null)
                    {
                        // A non-numeric value makes TryParse leave 0, the same as when the
                        // attribute is absent.
                        int.TryParse(textEntry.Attributes["maxLength"].Value, out maxLength);
                    }
                    else
                    {
                        maxLength = 0;
                    }

                    if(textEntry.Attributes["plural"] != null)
                    {
                        int.TryParse(textEntry.Attributes["plural"].Value, out pluralConcept);
                    }
                    else
                    {
                        pluralConcept = 0;
                    }

                    doRegisterTextLanguageString(langMap, textEntry.Attributes["id"].Value, textContent, maxLength, pluralConcept);
                }
            }
        }


        public void registerTextLanguageString(string langCode, string textId, string languageString, int maxLength, int pluralConcept = 0)
        {
            Dictionary<string, List<string>> langMap = getLanguageMapping(langCode);
            doRegisterTextLanguageString(langMap, textId, languageString, maxLength, pluralConcept);
        }
   

        /// <summary>
        /// In plural mode each call appends, so a string's index is its registration order for that
        /// id, and getTextRawFromLang matches that index against a count. For example, registering
        /// "no apples", "one apple" and "%1 apples" gives indexes 0, 1 and 2. Otherwise each call
        /// replaces the list with a single element, so the last registration wins.
        /// </summary>
        private void doRegisterTextLanguageString(Dictionary<string, List<string>> languageMap, string textId, string languageString, int maxLength, int pluralConcept)
        {
            if (_usePluralConcept)
            {
                if (!languageMap.ContainsKey(textId))
                {
                    languageMap[textId] = new List<string>();
                }

                languageMap[textId].Add(languageString);
            }
            else
            {
                if (!languageMap.ContainsKey(textId))
                {
                    languageMap.Add(textId, new List<string>(new string[] { languageString }));
                }
                else
                {
                    languageMap[textId] = new List<string>(new string[] { languageString });
                }
            }
        }

        public bool debugValidate(string currentLanguage)
        {
            bool isValid = true;

            // Only runs in debug builds and when the given language differs from the current one;
            // in every other case it returns true.
            if(BuildGlobalProperties.isDebug)
            {
                if(_currentLanguage != currentLanguage)
                {
                    // getLanguageMapping never returns null, so both maps exist here, empty if
                    // nothing was registered.
                    Dictionary<string, List<string>> currenLangMap = getLanguageMapping(currentLanguage);

                    if(currenLangMap != null)
                    {
                        Dictionary<string, List<string>> selectedLangMap = getLanguageMapping(_currentLanguage);
                        
                        List<string> missingIdsInSelected = new List<string>();
                        List<string> missingIdsInCurrent = new List<string>();

                        foreach (var pair in currenLangMap)
                        {
                            // An id whose variant list is empty counts as missing, the same as an
                            // absent id.
                            if(!selectedLangMap.ContainsKey(pair.Key) || selectedLangMap[pair.Key].Count == 0)
                            {
                                missingIdsInSelected.Add(pair.Key);
                            }
                        }

                        foreach (var pair in selectedLangMap)
                        {
                            if (!currenLangMap.ContainsKey(pair.Key) || currenLangMap[pair.Key].Count == 0)
                            {
                                missingIdsInCurrent.Add(pair.Key);
                            }
                        }

                        // The result turns false when either language has an id the other lacks.
                        if (missingIdsInSelected.Count > 0)
                        {
                            isValid = false;
                        }

                        if (missingIdsInCurrent.Count > 0)
                        {
                            isValid = false;
                        }
                    }
                }
            }

            return isValid;
        }

        public void addReplacer(ITextReplacer textReplacer)
        {
            // A replacer equal to an existing one takes that slot and keeps its place in the
            // application order; a new one goes to the end.
            for (int i = _textReplacers.Count, n = 0; n < i; n++)
            {
                if (_textReplacers[n].equals(textReplacer))
                {
                    _textReplacers[n] = textReplacer;
                    return;
                }
            }

            _textReplacers.Add(textReplacer);
        }

        public void addLiteralReplacer(string token, string replacement)
        {
            // TextReplacerLiteral wraps the token in percent signs, so "coins" replaces "%coins%".
            addReplacer(new TextReplacerLiteral(token, replacement));
        }

        public bool isLanguageLoaded(string langCode)
        {
            // For an unknown code this leaves an empty map behind; the answer is true only once at
            // least one id is registered.
            Dictionary<string, List<string>> langMap = getLanguageMapping(langCode);

            if (objectHasProperties(langMap))
            {
                return true;
            }

            return false;
        }


        private bool objectHasProperties(Dictionary<string, List<string>> theObject)
        {
            if(theObject.Keys.Count != 0)
            {
                return true;
            }

            return false;
        }

        public string getText(string id, params string[] args)
        {
            string str = id;

            // In id debug mode the raw id is returned unchanged and args are ignored.
            if(!_textIDDebugMode)
            {
                str = getTextByArray(id, args);
            }

            return str;
        }

        public string getTextWithNamedParameters(string id, Dictionary<string, string> parameters)
        {
            string str = id;

            if(!_textIDDebugMode)
            {
                str = getTextByDictionary(id, parameters);
            }

            return str;
        }

        public string getTextByArray(string id, string[] args)
        {
            // Count 0 selects the first variant in plural mode. getTextRaw falls back to the id,
            // so when nothing is found the id itself gets the replacers and arguments.
            string str = getTextRaw(id, 0);

            if (str != null)
            {
                str = applyReplacers(str);
                for (int i = 0; i < args.Length; i++)
                {
                    // Replacers run before the arguments are inserted, so argument values are not
                    // processed by them; "%1 of %2" with args "3" and "5" gives "3 of 5".
                    str = str.Replace("%" + (i + 1), args[i]);
                }
            }

            return str;
        }

        public string getTextByDictionary(string id, Dictionary<string, string> replaceDictionary = null)
        {
            if (replaceDictionary != null)
            {
                // getText is called without args, so positional %1-style placeholders stay in the
                // text when the named replacement runs.
                return replaceTextByDictionary(getText(id), replaceDictionary);
            }
            else
            {
                return getText(id);
            }
        }

        private string replaceTextByDictionary(string textWithPlaceholders, Dictionary<string, string> replaceDictionary)
        {
            string outputText = textWithPlaceholders;

            if(replaceDictionary != null)
            {
                // Matches percent-delimited names made of word characters, whitespace and dots,
                // such as "%player.score%".
                string matchRule = @"(%[\w\s\.]+%)";
                MatchCollection matches = Regex.Matches(textWithPlaceholders, matchRule);

                foreach (Match match in matches)
                {

                    string keyToUse = null;
                    // A key may be given with or without its percent signs, and the form with them
                    // is tried first; "%score% pts" with {"score": "40"} gives "40 pts".
                    if(replaceDictionary.ContainsKey(match.Value))
                    {
                        keyToUse = match.Value;
                    }
                    else
                    {
                        string keyWithoutPercents = match.Value.Replace("%", string.Empty);
                        if(replaceDictionary.ContainsKey(keyWithoutPercents))
                        {
                            keyToUse = keyWithoutPercents;
                        }
                    }

                    string textToReplaceWith;

                    if(keyToUse != null)
                    {
                        textToReplaceWith = replaceDictionary[keyToUse];
                    }
                    else
                    {
                        // A placeholder with no key is replaced by itself and stays visible in the
                        // output.
                        textToReplaceWith = match.Value;
                    }

                    outputText = outputText.Replace(match.Value, textToReplaceWith);
                }
            }

            return outputText;
        }

        public List<string> getTextIds(string rootId)
        {
            // Switches temporarily to the fallback language because isIDValid checks only the
            // current one, then restores the original language.
            string startlanguage = getCurrentLanguage();
            setCurrentLanguage(_fallbackLanguage);
            List<string> textList = new List<string>();

            // Enumerates rootId1, rootId2 and so on, stopping at the first missing number; with
            // "tip1", "tip2" and "tip4" defined, the result is "tip1" and "tip2".
            for(int i = 1; isIDValid(rootId + i.ToString()); i++)
            {
                textList.Add(rootId + i.ToString());
            }

            setCurrentLanguage(startlanguage);
            return textList;
        }

        /// <summary>
        /// The count both selects the variant and fills %1, so caller args start at %2; "%1 %2
        /// coins" with count 3 and arg "gold" gives "3 gold coins".
        /// </summary>
        public string getTextWithPlural(string id, int count, params string[] args) // Where the plurals are sent...
        {
            // getTextRaw returns the id when nothing is found, so str is not null here.
            string str = getTextRaw(id, count);
            str = applyReplacers(str);
            str = str.Replace("%1", string.Empty + count);

            // Note, 2 is added all these. This is because we are doing replacing the plural value with the number, keeping potential order number the same as initiallt intended.
            for (int i = 0; i < args.Length; i++)
            {
                str = str.Replace("%" + (i + 2), args[i]);
            }

            return str;
        }

        public string getTextRaw(string id, int count)
        {
            // The fallback is skipped when it is unset or equal to the current language; the last
            // resort is the id itself, so this never returns null.
            string str = getTextRawFromLang(id, count, _currentLanguage);

            if (str == null && _fallbackLanguage != null && _fallbackLanguage != _currentLanguage)
            {
                str = getTextRawFromLang(id, count, _fallbackLanguage);
            }

            if (str == null)
            {
                str = id;
            }

            return str;
        }

        public bool isIDValid(string id)
        {
            // Unlike getTextRaw, this looks only in the current language, with no fallback.
            string str = getTextRawFromLang(id, 0, _currentLanguage);

            return (str != null);
        }

        private string getTextRawFromLang(string id, int count, string lang)
        {            
            Dictionary<string, List<string>> langMap = getLanguageMapping(lang);
            if (_usePluralConcept)
            {
                List<string> textArray = null;

                if (langMap.ContainsKey(id))
                {
                    textArray = langMap[id];
                }

                if (textArray != null)
                {
                    // Lookup order is the count as a direct index, then the plural category from
                    // TextLocaleNumeric, then the first variant. With variants "none", "one" and
                    // "%1 apples", count 0 gives "none" and 1 gives "one". Count 7 is out of
                    // range, so its category 2 gives "%1 apples".
                    if (count < textArray.Count && textArray[count] != null)
                    {
                        return textArray[count];
                    }
                    else
                    {
                        int plural = TextLocaleNumeric.getPluralConcept(count);
                        if (plural < textArray.Count && textArray[plural] != null)
                        {
                            return textArray[plural];
                        }
                        else
                        {
                            if (textArray != null && textArray[0] != null)
                            {
                                return textArray[0];
                            }
                        }
                    }

                    return null;
                }
            }
            else
            {
                // Non-plural mode always reads the single stored string.
                if (langMap.ContainsKey(id))
                {
                    return langMap[id][0];
                }
                else
                {
                    return null;
                }
            }

            return null;
        }


        private string applyReplacers(string text)
        {
            // Replacers run in list order, each one receiving the previous one's output.
            foreach (ITextReplacer textReplacer in _textReplacers)
            {
                text = textReplacer.replaceText(text);
            }

            return text;
        }

        public static TextLocalizer current
        {
            get { return _currentInstance; }
        }

        public string getTextForInt(long value)
        {
            if(_numberFormatInfo != null)
            {
                // Format "D" prints only the digits and a sign, with no group separators.
                return value.ToString("D", _numberFormatInfo);
            }
            else
            {
                return StringUtilsPlus.intToString(value, true, string.Empty);
            }
        }

        public string getTextForNumber(double value)
        {
            if(_numberFormatInfo != null)
            {
                // "N" groups the digits and adds the format's decimal digits, which are then cut
                // off at the decimal separator. With a "," group and "." decimal separator, 1234.5
                // gives "1,234.50" and then "1,234". Because "N" rounds first, 999.999 becomes
                // "1,000".
                string toString = value.ToString("N", _numberFormatInfo);

                if(toString.Contains(_numberFormatInfo.NumberDecimalSeparator))
                {
                    int index = toString.IndexOf(_numberFormatInfo.NumberDecimalSeparator);
                    toString = toString.Substring(0, index);
                }

                return toString;
            }
            else
            {
                // Without a number format the result is an empty string.
                return string.Empty;
            }
        }

        public NumberFormatInfo numberFormatInfo
        {
            get
            {
                return _numberFormatInfo;
            }
            set
            {
                _numberFormatInfo = value;
            }
        }
    }
}
