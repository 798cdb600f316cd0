/*
 * Queries a remote XML catalogue over HTTP, turns the responses into SearchResult and BookDetails
 * objects, and maps the two enums to display text. SearchRecords downloads one result list, walks
 * its records in order, filters and deduplicates them, and for each kept record downloads a second
 * details document to collect its Edition entries. FetchDetails downloads a single record by code
 * and copies its fields into a BookDetails. Both go through DownloadText, which turns any download
 * failure into null; the top-level download failures show an error box, while failed per-record
 * downloads are passed over without a message.
 */
using System;
using System.Collections;
using System.Text;

public sealed class SearchService {
    public SearchService() { }

    /// <summary>
    /// A new WebClient is created for each call, and the body is decoded as UTF-8.
    /// </summary>
    public string DownloadText(string url) {
        System.Net.WebClient client = new System.Net.WebClient();
        client.Encoding = System.Text.Encoding.UTF8;
        string text = string.Empty;

        // An empty body still comes back as an empty string, which every caller here treats the
        // same as null.
        try { text = client.DownloadString(url); } catch (Exception) { return null; }
        return text;
    }

    /// <summary>
    /// const0, and any value other than const1 and const2, takes the default text.
    /// </summary>
    public string DescribeAvailability(Availability availability) {
        string description = string.Empty;

        switch (availability) {
            case Availability.const1: description = ResourceStrings.wk(-959953119); break;
            case Availability.const2: description = ResourceStrings.wk(-959953103); break;

            default: description = ResourceStrings.wk(-959953200); break;
        }
        return description;
    }

    /// <summary>
    /// const0, and any value not listed, falls to the default text; the listed cases cover const1
    /// through const10.
    /// </summary>
    public string DescribeFormat(MediaFormat format) {
        string description = string.Empty;

        switch (format) {
            case MediaFormat.const1: description = ResourceStrings.wk(-959953149); break;
            case MediaFormat.const2: description = ResourceStrings.wk(-959953130); break;
            case MediaFormat.const3: description = ResourceStrings.wk(-959953123); break;
            case MediaFormat.const4: description = ResourceStrings.wk(-959953045); break;
            case MediaFormat.const5: description = ResourceStrings.wk(-959953030); break;
            case MediaFormat.const6: description = ResourceStrings.wk(-959953079); break;
            case MediaFormat.const7: description = ResourceStrings.wk(-959953063); break;
            case MediaFormat.const8: description = ResourceStrings.wk(-959952983); break;
            case MediaFormat.const9: description = ResourceStrings.wk(-959952962); break;
            case MediaFormat.const10: description = ResourceStrings.wk(-959935385); break;

            default: description = ResourceStrings.wk(-959911196); break;
        }
        return description;
    }

    /// <summary>
    /// Returns at most 25 SearchResult objects, each with at least one edition, in the order the
    /// catalogue listed them. When worker is given, it reports progress and honours cancellation; a
    /// cancel or one of the stopping rules below ends the walk early and returns what was collected
    /// so far. A failed first download shows an error box and returns an empty list.
    /// </summary>
    public ArrayList SearchRecords(string firstTerm, string secondTerm, System.ComponentModel.BackgroundWorker worker) {
        string queryFormat = ResourceStrings.wk(-959953022);
        bool hasFirstTerm = false;
        // The URL template is assembled from pieces: an extra piece for each term that is present,
        // and a joining piece only when both terms are present.
        if (firstTerm != null && firstTerm.Length != 0) {
            queryFormat += ResourceStrings.wk(-959952953);
            hasFirstTerm = true;
        }
        queryFormat += ResourceStrings.wk(-959952951);
        if (secondTerm != null && secondTerm.Length != 0) {
            if (hasFirstTerm) {
                queryFormat += ResourceStrings.wk(-959952929);
            }
            queryFormat += ResourceStrings.wk(-959953881);
        }
        queryFormat += ResourceStrings.wk(-959953880);
        string detailsFormat = ResourceStrings.wk(-959953858);
        // The same replacement is applied to both terms before they go into the URL; a term not
        // given goes in empty.
        string queryUrl = string.Format(queryFormat, (firstTerm ?? string.Empty).Replace(ResourceStrings.wk(-959907081), ResourceStrings.wk(-959952929)), (secondTerm ?? string.Empty).Replace(ResourceStrings.wk(-959907081), ResourceStrings.wk(-959952929)));
        string detailsUrl = string.Empty;
        string response = string.Empty;
        string key = string.Empty;
        System.Collections.ArrayList results = new System.Collections.ArrayList();
        System.Collections.ArrayList seenKeys = new System.Collections.ArrayList();
        System.Xml.XmlDocument document = new System.Xml.XmlDocument();
        // Setting XmlResolver to null keeps LoadXml from fetching external resources, such as a
        // DTD, that the response refers to; the same is done for every document loaded here.
        document.XmlResolver = null;
        System.Xml.XmlNode node, item;
        System.Xml.XmlNodeList editionNodes;
        System.Xml.XmlNamespaceManager namespaces;
        // Used only to pull candidate rank values out of one attribute; see the rank step below.
        System.Text.RegularExpressions.Regex numberPattern = new System.Text.RegularExpressions.Regex(ResourceStrings.wk(-959953796));
        // Becomes true at the first record rated 90 or more and drives the early stop on rating.
        bool foundTopRated = false;
        int total = 0;
        int processed = 0;
        int editionNumber = 0;
        int value = 0;

        SearchResult result = null;
        Edition edition = null;

        response = DownloadText(queryUrl);

        if (response == null || response.Length == 0) {
            DevExpress.XtraEditors.XtraMessageBox.Show(ResourceStrings.wk(-959953856), ResourceStrings.wk(-959905989), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            return results;
        }

        document.LoadXml(response);
        // The XPath queries below depend on the two prefixes registered here; every document
        // loaded later gets its own manager built on its own NameTable.
        namespaces = new System.Xml.XmlNamespaceManager(document.NameTable);
        namespaces.AddNamespace(ResourceStrings.wk(-959953626), ResourceStrings.wk(-959953619));
        namespaces.AddNamespace(ResourceStrings.wk(-959953644), ResourceStrings.wk(-959953638));

        node = document.DocumentElement;
        // Records are expected as the children of the root's first child; any other shape yields
        // an empty list.
        if (node != null && (node.FirstChild != null && node.ChildNodes.Count > 0)) {
            // total is used only for the progress percentage; the cap and the rating stop can end
            // the walk before it is reached.
            total = document.DocumentElement.FirstChild.ChildNodes.Count;
            System.Xml.XmlNode codeNode, pagesNode, yearNode;

            // The collection to enumerate is taken once here, so the later reassignment of
            // document and node while loading details does not change which records are walked.
            foreach (System.Xml.XmlNode record in document.DocumentElement.FirstChild.ChildNodes) {
                if (worker != null) {
                    if (worker.CancellationPending) { break; }

                    // The percentage is taken before processed is incremented, so with 4 records
                    // the reports are 0, 25, 50 and 75, and 100 is never reported from this loop.
                    worker.ReportProgress((int)(((double)processed / (double)total) * 100));
                    processed++;
                }
                // The cap counts kept results, not records read, so skipped duplicates and records
                // without editions do not use it up.
                if (results.Count >= 25) { break; }

                node = record;
                result = new SearchResult();

                // A missing rating attribute leaves the constructor's 0; an unparsable one is set
                // to 0 explicitly.
                item = node.Attributes.GetNamedItem(ResourceStrings.wk(-959953599));
                if (item != null) {
                    try { result.SetRating(int.Parse(item.Value)); } catch (Exception) { result.SetRating(0); }
                }

                // Records below 90 are accepted until the first one at 90 or more; after that, the
                // first record below 90 stops the whole walk. Example: ratings 80, 95, 92, 70, 99
                // process 80, 95 and 92, then stop at 70, so 99 is never read.
                if (result.GetRating() >= 90) { foundTopRated = true; }
                if (result.GetRating() < 90) { if (foundTopRated) { break; } }

                item = node.SelectSingleNode(ResourceStrings.wk(-959953583), namespaces);
                if (item != null && item.FirstChild != null) { result.SetPublisher(item.FirstChild.Value); }

                item = node.SelectSingleNode(ResourceStrings.wk(-959953502), namespaces);
                if (item != null) {
                    item = item.SelectSingleNode(ResourceStrings.wk(-959953486), namespaces);
                    if (item != null && item.FirstChild != null) { result.SetAuthor(item.FirstChild.Value); }
                }

                // Deduplication uses only author and publisher, joined by a separator and
                // lowercased, so records that differ only in letter case count as duplicates. The
                // key is stored before the record's editions are known, so a record later dropped
                // for having none still blocks later records with the same key.
                key = result.GetAuthor() + ResourceStrings.wk(-959908442) + result.GetPublisher();
                key = key.ToLower();
                if (!seenKeys.Contains(key)) {
                    seenKeys.Add(key);

                    item = node.Attributes.GetNamedItem(ResourceStrings.wk(-959953532));
                    if (item != null) { result.SetTitle(item.Value); }

                    item = node.Attributes.GetNamedItem(ResourceStrings.wk(-959953525));
                    // ParseKindAndAvailability splits this attribute's text into format and
                    // availability.
                    if (item != null) { result.ParseKindAndAvailability(item.Value); }

                    item = node.SelectSingleNode(ResourceStrings.wk(-959953520), namespaces);
                    if (item != null && item.FirstChild != null) { result.SetSummary(item.FirstChild.Value); }
                    item = node.SelectSingleNode(ResourceStrings.wk(-959953438), namespaces);
                    if (item != null) {
                        item = item.SelectSingleNode(ResourceStrings.wk(-959953466), namespaces);
                        if (item != null) {
                            item = item.Attributes.GetNamedItem(ResourceStrings.wk(-959953449));
                            if (item != null) {
                                try {
                                    // Rank starts at the first match and is lowered to the
                                    // smallest value among all matches; for matches 12, 3 and 7 it
                                    // ends at 3. With no match, indexing [0] throws, and that,
                                    // like any unparsable match, sets rank to 0.
                                    result.SetRank(int.Parse(numberPattern.Matches(item.Value)[0].Value));

                                    foreach (System.Text.RegularExpressions.Match match in numberPattern.Matches(item.Value)) {
                                        value = int.Parse(match.Value);
                                        if (value < result.GetRank()) { result.SetRank(value); }
                                    }
                                } catch (Exception) { result.SetRank(0); }
                            }
                        }
                    }
                    // The code comes from an attribute of the same element the author was read
                    // from, under the attribute name also used for the title.
                    item = node.SelectSingleNode(ResourceStrings.wk(-959953502), namespaces);
                    if (item != null) {
                        codeNode = item.Attributes.GetNamedItem(ResourceStrings.wk(-959953532));
                        if (codeNode != null) { result.SetCode(codeNode.Value); }
                    }
                    
                    // Pages and year read the same attribute name from two different elements; a
                    // missing element or attribute leaves 0, and a bad number sets 0.
                    item = node.SelectSingleNode(ResourceStrings.wk(-959953444), namespaces);
                    if (item != null) {
                        pagesNode = item.Attributes.GetNamedItem(ResourceStrings.wk(-959948247));
                        if (pagesNode != null) {
                            try {
                                result.SetPages(int.Parse(pagesNode.Value));
                            } catch (Exception) { result.SetPages(0); }
                        }
                    }

                    item = node.SelectSingleNode(ResourceStrings.wk(-959948227), namespaces);
                    if (item != null) {
                        yearNode = item.Attributes.GetNamedItem(ResourceStrings.wk(-959948247));
                        if (yearNode != null) {
                            try { result.SetYear(int.Parse(yearNode.Value)); } catch (Exception) { result.SetYear(0); }
                        }
                    }

                    // Only records with a title get an editions list and a details request,
                    // because the title fills detailsFormat.
                    if (result.GetTitle().Length != 0) {
                        result.SetEditions(new ArrayList());

                        detailsUrl = string.Format(detailsFormat, result.GetTitle());

                        response = DownloadText(detailsUrl);

                        // One retry when the first details download gives null or empty; a second
                        // failure leaves this record with an empty editions list, so it is not
                        // returned.
                        if (response == null || response.Length == 0) { response = DownloadText(detailsUrl); }

                        if (response != null && response.Length != 0) {
                            document = new System.Xml.XmlDocument();
                            document.XmlResolver = null;
                            document.LoadXml(response);
                            namespaces = new System.Xml.XmlNamespaceManager(document.NameTable);
                            namespaces.AddNamespace(ResourceStrings.wk(-959953626), ResourceStrings.wk(-959953619));
                            namespaces.AddNamespace(ResourceStrings.wk(-959953644), ResourceStrings.wk(-959953638));

                            node = document.DocumentElement;
                            if (node != null && (node.FirstChild != null && node.FirstChild.ChildNodes.Count > 0)) {
                                // Only the first record of the details response is used; its
                                // matching edition elements become Edition objects.
                                node = node.FirstChild.ChildNodes[0];

                                editionNodes = node.SelectNodes(ResourceStrings.wk(-959948279), namespaces);
                                if (editionNodes != null && editionNodes.Count != 0) {
                                    // Editions are numbered from 1 in document order, separately
                                    // for each result, and each one also copies the parent's code
                                    // and title.
                                    editionNumber = 1;
                                    foreach (System.Xml.XmlNode editionNode in editionNodes) {
                                        edition = new Edition();
                                        edition.SetCode(result.GetCode());
                                        edition.SetTitle(result.GetTitle());
                                        edition.SetNumber(editionNumber);

                                        editionNumber++;

                                        item = editionNode.Attributes.GetNamedItem(ResourceStrings.wk(-959953532));
                                        if (item != null) { edition.SetName(item.Value); }

                                        item = editionNode.SelectSingleNode(ResourceStrings.wk(-959948264), namespaces);
                                        if (item != null && item.FirstChild != null) { edition.SetDate(item.FirstChild.Value); }

                                        item = editionNode.SelectSingleNode(ResourceStrings.wk(-959948169), namespaces);
                                        if (item != null && item.FirstChild != null) {
                                            // An unparsable edition year becomes 0.
                                            try { edition.SetYear(int.Parse(item.FirstChild.Value)); } catch (Exception) { edition.SetYear(0); }
                                        }

                                        result.GetEditions().Add(edition);
                                    }
                                }
                            }
                        }
                    }

                    // Only results with at least one edition are returned.
                    if (result.GetEditions().Count != 0) {
                        results.Add(result);
                    }
                }
            }
        }
        return results;
    }

    /// <summary>
    /// Returns the response's first record as BookDetails, or null when the download fails (after
    /// an error box) or the response has no records. Format and availability are passed on as raw
    /// attribute text rather than parsed with ParseKindAndAvailability.
    /// </summary>
    public BookDetails FetchDetails(string code) {
        string urlFormat = ResourceStrings.wk(-959948221);
        // The code gets the same replacement as the search terms before it goes into the URL.
        string url = string.Format(urlFormat, code.Replace(ResourceStrings.wk(-959907081), ResourceStrings.wk(-959952929)));
        string response = string.Empty;
        System.Xml.XmlDocument document = new System.Xml.XmlDocument();
        document.XmlResolver = null;
        System.Xml.XmlNode node, item;
        BookDetails details = null;

        response = DownloadText(url);

        if (response == null || response.Length == 0) {
            DevExpress.XtraEditors.XtraMessageBox.Show(ResourceStrings.wk(-959948153), ResourceStrings.wk(-959905989), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            return null;
        }

        document.LoadXml(response);
        System.Xml.XmlNamespaceManager namespaces = new System.Xml.XmlNamespaceManager(document.NameTable);
        namespaces.AddNamespace(ResourceStrings.wk(-959953626), ResourceStrings.wk(-959953619));
        namespaces.AddNamespace(ResourceStrings.wk(-959953644), ResourceStrings.wk(-959953638));

        node = document.DocumentElement;
        // Uses the same record layout as the search response; only the first record is read.
        if (node != null && (node.FirstChild != null && node.FirstChild.ChildNodes.Count > 0)) {
            node = node.FirstChild.ChildNodes[0];
            details = new BookDetails();

            item = node.Attributes.GetNamedItem(ResourceStrings.wk(-959953532));
            if (item != null) { details.SetCode(item.Value); }

            item = node.SelectSingleNode(ResourceStrings.wk(-959948003), namespaces);
            if (item != null && item.FirstChild != null) { details.SetTitle(item.FirstChild.Value); }

            item = node.SelectSingleNode(ResourceStrings.wk(-959947923), namespaces);
            if (item != null && item.FirstChild != null) { details.SetAuthor(item.FirstChild.Value); }

            // Format and availability are two attributes of one element, and either may be missing
            // on its own.
            item = node.SelectSingleNode(ResourceStrings.wk(-959947912), namespaces);
            if (item != null) {
                System.Xml.XmlNode attribute = item.Attributes.GetNamedItem(ResourceStrings.wk(-959947949));
                if (attribute != null) { details.SetFormat(attribute.Value); }

                attribute = item.Attributes.GetNamedItem(ResourceStrings.wk(-959947865));
                if (attribute != null) { details.SetAvailability(attribute.Value); }
            }

            item = node.SelectSingleNode(ResourceStrings.wk(-959947859), namespaces);
            if (item != null && item.FirstChild != null) {
                details.SetSummary(item.FirstChild.Value);
            }

            // An unparsable rating becomes 0; a missing one is not set here.
            item = node.Attributes.GetNamedItem(ResourceStrings.wk(-959953599));
            if (item != null) {
                try { details.SetRating(int.Parse(item.Value)); } catch (Exception) { details.SetRating(0); }
            }
        }

        return details;
    }
}
