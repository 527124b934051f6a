// The one shared script of the admin screens: post a form or fields, fill a list table, show Msg.
var gp = {
    // Posts fields (an object) to url as a form and hands the parsed JSON (or text) to done.
    post: function (url, fields, done) {
        var xhr = new XMLHttpRequest(), body = [];
        for (var k in fields) {
            if (fields[k] !== undefined && fields[k] !== null) {
                body.push(encodeURIComponent(k) + '=' + encodeURIComponent(fields[k]));
            }
        }
        xhr.open('POST', url);
        xhr.setRequestHeader('Content-Type', 'application/x-www-form-urlencoded; charset=UTF-8');
        xhr.onload = function () {
            var r = xhr.responseText;
            try { r = JSON.parse(r); } catch (e) { }
            if (done) { done(r); }
        };
        xhr.send(body.join('&'));
    },
    // The named fields of a form as an object (checkboxes only when checked).
    fields: function (form) {
        var f = {};
        for (var i = 0; i < form.elements.length; i++) {
            var e = form.elements[i];
            if (!e.name || ((e.type == 'checkbox' || e.type == 'radio') && !e.checked)) { continue; }
            f[e.name] = f[e.name] !== undefined && e.type == 'checkbox' ? f[e.name] + ',' + e.value : e.value;
        }
        return f;
    },
    // Posts a form (with eo, if given) to its action, shows Msg in its .msg element, then calls done.
    submit: function (form, eo, done) {
        var f = gp.fields(form);
        if (eo !== null && eo !== undefined) { f.eo = eo; }
        gp.post(form.getAttribute('action'), f, function (r) {
            gp.show(form, r);
            if (done) { done(r); }
        });
        return false;
    },
    // Posts { jsondata: JSON of the form's fields, eo } to url, as the screens whose op reads jsondata expect.
    submitJson: function (form, url, eo, done) {
        gp.post(url, { jsondata: JSON.stringify(gp.fields(form)), eo: eo }, function (r) {
            gp.show(form, r);
            if (done) { done(r); }
        });
        return false;
    },
    show: function (scope, r) {
        var m = scope.querySelector ? scope.querySelector('.msg') : null;
        var text = r && typeof r == 'object' ? (r.Msg || r.msg || r.message || JSON.stringify(r)) : String(r);
        if (m) { m.textContent = text; } else { alert(text); }
    },
    // Fills table#id from a list action: posts page, rows and the search form's fields;
    // the answer is { total, rows } or an array. cols are field names, or functions of a row.
    list: function (id, url, cols, page, searchForm) {
        var table = document.getElementById(id), rows = parseInt(table.getAttribute('data-rows') || '10', 10);
        var f = searchForm ? gp.fields(searchForm) : {};
        f.page = page || 1; f.rows = rows;
        gp.post(url, f, function (r) {
            var list = r && r.rows ? r.rows : (r || []), body = table.tBodies[0];
            body.innerHTML = '';
            for (var i = 0; i < list.length; i++) {
                var tr = body.insertRow(-1);
                for (var c = 0; c < cols.length; c++) {
                    var v = typeof cols[c] == 'function' ? cols[c](list[i]) : list[i][cols[c]];
                    var td = tr.insertCell(-1);
                    if (typeof cols[c] == 'function') { td.innerHTML = v; } else { td.textContent = v === null || v === undefined ? '' : v; }
                }
            }
            var pager = document.getElementById(id + 'Pager');
            if (pager) {
                var total = r && r.total !== undefined ? r.total : list.length, pages = Math.max(1, Math.ceil(total / rows));
                pager.innerHTML = '共 ' + total + ' 条，第 ' + f.page + '/' + pages + ' 页 ';
                var go = function (p, text) {
                    var a = document.createElement('a'); a.href = '#'; a.textContent = text + ' ';
                    a.onclick = function () { gp.list(id, url, cols, p, searchForm); return false; };
                    pager.appendChild(a);
                };
                if (f.page > 1) { go(f.page - 1, '上一页'); }
                if (f.page < pages) { go(f.page + 1, '下一页'); }
            }
        });
    }
};
