// Posts the message once, on the first change of the document.
window.observeDom = function (message) {
    var observer = new MutationObserver(function () {
        observer.disconnect();
        window.chrome.webview.postMessage(message);
    });
    observer.observe(document, { childList: true, subtree: true, characterData: true });
    return "observeDom";
};
"observeDom";
