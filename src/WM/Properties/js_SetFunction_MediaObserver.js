// Posts the message once, on the first change of src or srcset of an img, video or source element.
window.observeMediaAttributes = function (doc, message) {
    var observer = new MutationObserver(function (records) {
        for (var i = 0; i < records.length; i++) {
            if (/^(IMG|VIDEO|SOURCE)$/.test(records[i].target.nodeName)) {
                observer.disconnect();
                window.chrome.webview.postMessage(message);
                return;
            }
        }
    });
    observer.observe(doc, { attributes: true, attributeFilter: ["src", "srcset"], subtree: true });
    return "observeMediaAttributes";
};
"observeMediaAttributes";
