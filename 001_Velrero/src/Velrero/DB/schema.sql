-- Velrero's schema. Passwords are stored as pgcrypto crypt hashes: crypt(password, gen_salt('bf')).
CREATE EXTENSION IF NOT EXISTS pgcrypto;

CREATE TABLE IF NOT EXISTS users (
    id serial PRIMARY KEY,
    login text NOT NULL UNIQUE,
    password_hash text NOT NULL
);

-- status is the number of a Velrero.Pages.Status member; NULL stands for none.
CREATE TABLE IF NOT EXISTS employees (
    id serial PRIMARY KEY,
    first_name text NOT NULL,
    last_name text NOT NULL,
    status smallint
);
