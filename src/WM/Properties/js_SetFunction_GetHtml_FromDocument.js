// Returns the HTML of a document; a frame of another origin gives null, and so "".
window.getHtmlFromDocument = function (doc) {
    if (doc == null || doc.documentElement == null) {
        return "";
    }
    return doc.documentElement.outerHTML;
};
"getHtmlFromDocument";
